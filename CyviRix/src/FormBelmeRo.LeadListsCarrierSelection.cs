/*
 * Fills the lead list box from lead queries, lets the user recolor the section panels, and guards
 * the three carrier checklists (property, auto and flood) that feed the ordered selected-sites
 * lists. Each lead loader clears lstWebLeads, picks an email filter from the user's rights and
 * chkMyLeadsOnly, fetches leads through QRFrontDoorClient and lists them as "Id - First Last";
 * most of them also store the result in QRGlobals.WebLeads. The ItemCheck handlers run before a
 * box's check state changes. They validate form tabs, run the preflight checks and confirm
 * credentials, and they cancel a check by setting e.NewValue to Unchecked. Each handler ends by
 * removing the carrier from its selected-sites list whenever the final state is Unchecked, which
 * also undoes an add made earlier in the same call. The "don't show again" choices for the
 * dismissible messages are kept as flags in the options XML file.
 */
using CyviRix.EllaNia;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CyviRix
{
    public partial class FormBelmeRo : Form
    {
        /// <summary>
        /// Lists the leads for one lead source. A null, empty or whitespace source does nothing and
        /// leaves the list as it was. Unlike the other loaders it does not store the fetched leads
        /// in QRGlobals.WebLeads, so code that reads that global still sees the previous result.
        /// </summary>
        private void GetLeadSourceLeads(string LeadSource)
        {
            if (!String.IsNullOrWhiteSpace(LeadSource))
            {
                var email = "";
                // An empty email asks for unfiltered leads. The user's own email is sent when they
                // lack the right to see all leads or have ticked "my leads only". Example: a user
                // with CanSeeAllLeads true and the box unchecked sends "", while the same user
                // with the box checked sends their own address. The other loaders repeat this
                // rule.
                if (!QRGlobals.User.CanSeeAllLeads || chkMyLeadsOnly.Checked) { email = QRGlobals.User.EmailAddress; }

                lstWebLeads.Items.Clear();
                List<WebLead> qrWebLeads = QRFrontDoorClient.GetWebLeadsByLeadSource(LeadSource, email);
                foreach (WebLead myWebLead in qrWebLeads)
                {
                    lstWebLeads.Items.Add($"{myWebLead.Id} - {myWebLead.NameFirst} {myWebLead.NameLast}");
                }
            }
        }

        /// <summary>
        /// The search term comes from txtSeachLastName. The raw text must be non-empty, and it is
        /// trimmed before being sent as the zip code. An empty box leaves both the list and
        /// QRGlobals.WebLeads unchanged.
        /// </summary>
        private void GetLeadsByZipCode()
        {

            if (!String.IsNullOrEmpty(txtSeachLastName.Text))
            {
                lstWebLeads.Items.Clear();
                var email = "";
                if (!QRGlobals.User.CanSeeAllLeads || chkMyLeadsOnly.Checked) { email = QRGlobals.User.EmailAddress; }

                QRGlobals.WebLeads = QRFrontDoorClient.GetWebLeadsByZipCode(txtSeachLastName.Text.Trim(), email);
                foreach (WebLead myWebLead in QRGlobals.WebLeads)
                {
                    lstWebLeads.Items.Add($"{myWebLead.Id} - {myWebLead.NameFirst} {myWebLead.NameLast}");
                }
            }
        }
        /// <summary>
        /// Same flow as the zip-code search, but the trimmed txtSeachLastName text is sent as the
        /// state. The result replaces QRGlobals.WebLeads before it is listed.
        /// </summary>
        private void GetLeadsByState()
        {
            if (!String.IsNullOrEmpty(txtSeachLastName.Text))
            {
                lstWebLeads.Items.Clear();
                var email = "";
                if (!QRGlobals.User.CanSeeAllLeads || chkMyLeadsOnly.Checked) { email = QRGlobals.User.EmailAddress; }

                QRGlobals.WebLeads = QRFrontDoorClient.GetWebLeadsByState(txtSeachLastName.Text.Trim(), email);
                foreach (WebLead myWebLead in QRGlobals.WebLeads)
                {
                    lstWebLeads.Items.Add($"{myWebLead.Id} - {myWebLead.NameFirst} {myWebLead.NameLast}");
                }
            }
        }

        /// <summary>
        /// Has no guard of its own, so QRGlobals.User must already be set. It lists the new leads
        /// and replaces QRGlobals.WebLeads with them.
        /// </summary>
        private void GetWebLeads()
        {
            lstWebLeads.Items.Clear();
            var email = "";
            if (!QRGlobals.User.CanSeeAllLeads || chkMyLeadsOnly.Checked) { email = QRGlobals.User.EmailAddress; }

            QRGlobals.WebLeads = QRFrontDoorClient.GetNewWebLeads(email);
            foreach (WebLead myWebLead in QRGlobals.WebLeads)
            {
                lstWebLeads.Items.Add($"{myWebLead.Id} - {myWebLead.NameFirst} {myWebLead.NameLast}");
            }
        }
        /// <summary>
        /// Lists the leads returned by the last-added query, using the same email filter rule as
        /// the other loaders, and replaces QRGlobals.WebLeads.
        /// </summary>
        private void GetWebLeadsByLastAdded()
        {
            lstWebLeads.Items.Clear();

            var email = "";
            if (!QRGlobals.User.CanSeeAllLeads || chkMyLeadsOnly.Checked) { email = QRGlobals.User.EmailAddress; }
            QRGlobals.WebLeads = QRFrontDoorClient.GetWebLeadsByLastAdded(email);
            foreach (WebLead myWebLead in QRGlobals.WebLeads)
            {
                lstWebLeads.Items.Add($"{myWebLead.Id} - {myWebLead.NameFirst} {myWebLead.NameLast}");
            }
        }

        /// <summary>
        /// Main lead loader, also used while the form loads, when it can apply the saved option
        /// that turns off "my leads only". The list is cleared first. With no user, or a user with
        /// no email, the box ends up empty while QRGlobals.WebLeads keeps its previous value.
        /// </summary>
        private void GetAllLeads()
        {
            lstWebLeads.Items.Clear();
            if (QRGlobals.User != null && !String.IsNullOrEmpty(QRGlobals.User.EmailAddress))
            {
                var xmlOptionsPath = QRGlobals.OptionsFile;
                var email = "";

                QRGlobals.WebLeads = new List<WebLead>();
                // The saved option is applied only while InLoadEvent is set, and only for users
                // allowed to see all leads. For other users the checkbox does not matter, because
                // the email filter below is forced for them anyway.
                if (InLoadEvent)
                {
                    if (QRGlobals.User.CanSeeAllLeads)
                    {

                        if (XMLClass.GetBooleanNodeValue(xmlOptionsPath, "Options/DisableMyLeadsOnly") == true)
                        {
                            // The CheckedChanged handler is detached while the checkbox is cleared
                            // and then reattached, so setting Checked here does not run
                            // chkMyLeadsOnly_CheckedChanged in the middle of this load. The menu
                            // item is ticked to mirror the saved option.
                            chkMyLeadsOnly.CheckedChanged -= new System.EventHandler(chkMyLeadsOnly_CheckedChanged);
                            disableMyLeadsOnlyToolStripMenuItem.Checked = true;
                            chkMyLeadsOnly.Checked = false;
                            chkMyLeadsOnly.CheckedChanged += new System.EventHandler(chkMyLeadsOnly_CheckedChanged);
                        }
                    }
                }


                // The filter is chosen after the load-time option has been applied, so a checkbox
                // cleared by that option lets a see-all user fetch with an empty email.
                if (!QRGlobals.User.CanSeeAllLeads || chkMyLeadsOnly.Checked) { email = QRGlobals.User.EmailAddress; }
                QRGlobals.WebLeads = QRFrontDoorClient.GetLeadsByLastModified(email);

                //filter list with the AssignedTo for InLoadEvent
                if (InLoadEvent && !string.IsNullOrWhiteSpace(email))
                {
                    // Only during load, and only with a non-empty email, the fetched list is
                    // narrowed to leads whose AssignedTo equals that email under ==. Outside load
                    // the server result is used exactly as returned.
                    QRGlobals.WebLeads = QRGlobals.WebLeads.Where(x => x.AssignedTo == email).ToList();
                }

                foreach (WebLead myWebLead in QRGlobals.WebLeads)
                {
                    lstWebLeads.Items.Add($"{myWebLead.Id} - {myWebLead.NameFirst} {myWebLead.NameLast}");
                }
            }
        }

        /// <summary>
        /// Always passes the current user's email and ignores CanSeeAllLeads and chkMyLeadsOnly, so
        /// it lists only that user's last-modified leads. QRGlobals.User must be set before
        /// calling.
        /// </summary>
        private void GetAssignedLeads()
        {
            lstWebLeads.Items.Clear();
            QRGlobals.WebLeads = QRFrontDoorClient.GetLeadsByLastModified(QRGlobals.User.EmailAddress);
            foreach (WebLead myWebLead in QRGlobals.WebLeads)
            {
                lstWebLeads.Items.Add($"{myWebLead.Id} - {myWebLead.NameFirst} {myWebLead.NameLast}");
            }
        }

        #region  SContact-information-Sepector-Color-Selection-Code
        private void clientBackgroundToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            SetClientSeparatorBackgroundColor();
        }

        /// <summary>
        /// Opens a color picker seeded with the contact panel's current back color, applies the
        /// chosen RGB to the listed section panels, then saves it. The panels are updated whichever
        /// button closes the dialog. On cancel the dialog's Color keeps its seed value, so the
        /// panels get the contact panel's color again. Color.FromArgb(r, g, b) always yields a
        /// fully opaque color, so any alpha is dropped.
        /// </summary>
        private void SetClientSeparatorBackgroundColor()
        {
            using (ColorDialog ColorDialogue = new ColorDialog())
            {
                ColorDialogue.AllowFullOpen = true;

                ColorDialogue.Color = pnlContactInformation.BackColor;
                DialogResult DialogueResult = ColorDialogue.ShowDialog(this);

                pnlContactInformation.BackColor = Color.FromArgb(ColorDialogue.Color.R, ColorDialogue.Color.G, ColorDialogue.Color.B);
                pnlApplicantInformation.BackColor = Color.FromArgb(ColorDialogue.Color.R, ColorDialogue.Color.G, ColorDialogue.Color.B);
                pnlCoApplicantInformation.BackColor = Color.FromArgb(ColorDialogue.Color.R, ColorDialogue.Color.G, ColorDialogue.Color.B);
                pnlPropertyInformation.BackColor = Color.FromArgb(ColorDialogue.Color.R, ColorDialogue.Color.G, ColorDialogue.Color.B);
                pnlConstructionInformation.BackColor = Color.FromArgb(ColorDialogue.Color.R, ColorDialogue.Color.G, ColorDialogue.Color.B);
                pnlCoverageInformation.BackColor = Color.FromArgb(ColorDialogue.Color.R, ColorDialogue.Color.G, ColorDialogue.Color.B);
                pnlSecurityInformation.BackColor = Color.FromArgb(ColorDialogue.Color.R, ColorDialogue.Color.G, ColorDialogue.Color.B);
                pnlOptional.BackColor = Color.FromArgb(ColorDialogue.Color.R, ColorDialogue.Color.G, ColorDialogue.Color.B);
                pnlKitchensBathsGarages.BackColor = Color.FromArgb(ColorDialogue.Color.R, ColorDialogue.Color.G, ColorDialogue.Color.B);
                pnlClimateControl.BackColor = Color.FromArgb(ColorDialogue.Color.R, ColorDialogue.Color.G, ColorDialogue.Color.B);
                pnlFlooring.BackColor = Color.FromArgb(ColorDialogue.Color.R, ColorDialogue.Color.G, ColorDialogue.Color.B);
                pnlPorches.BackColor = Color.FromArgb(ColorDialogue.Color.R, ColorDialogue.Color.G, ColorDialogue.Color.B);
                pnlQuality.BackColor = Color.FromArgb(ColorDialogue.Color.R, ColorDialogue.Color.G, ColorDialogue.Color.B);

                // The color is stored as dash-separated decimal components. For example, red 255,
                // green 128 and blue 0 become "255-128-0" under Options/SeparatorBackgroundColor,
                // so code that reads it back must split on '-'.
                string backgroundColor = $"{ColorDialogue.Color.R}-{ColorDialogue.Color.G}-{ColorDialogue.Color.B}";

                XMLClass.SetNodeValue(QRGlobals.OptionsFile, "Options/SeparatorBackgroundColor", backgroundColor);
            }
        }

        /// <summary>
        /// Mirrors the background routine for ForeColor. It is seeded from
        /// pnlContactInformation.ForeColor and saves the result under
        /// Options/SeparatorForegroundColor in the same "R-G-B" form. Its panel set also includes
        /// pnlWindMitFL and pnlWindMitOtherStates, which the background routine leaves alone.
        /// </summary>
        private void SetClientSeparatorForegroundColor()
        {
            using (ColorDialog ColorDialogue = new ColorDialog())
            {
                ColorDialogue.AllowFullOpen = true;

                ColorDialogue.Color = pnlContactInformation.ForeColor;
                DialogResult DialogueResult = ColorDialogue.ShowDialog(this);

                pnlContactInformation.ForeColor = Color.FromArgb(ColorDialogue.Color.R, ColorDialogue.Color.G, ColorDialogue.Color.B);
                pnlApplicantInformation.ForeColor = Color.FromArgb(ColorDialogue.Color.R, ColorDialogue.Color.G, ColorDialogue.Color.B);
                pnlCoApplicantInformation.ForeColor = Color.FromArgb(ColorDialogue.Color.R, ColorDialogue.Color.G, ColorDialogue.Color.B);
                pnlPropertyInformation.ForeColor = Color.FromArgb(ColorDialogue.Color.R, ColorDialogue.Color.G, ColorDialogue.Color.B);
                pnlConstructionInformation.ForeColor = Color.FromArgb(ColorDialogue.Color.R, ColorDialogue.Color.G, ColorDialogue.Color.B);
                pnlCoverageInformation.ForeColor = Color.FromArgb(ColorDialogue.Color.R, ColorDialogue.Color.G, ColorDialogue.Color.B);
                pnlWindMitFL.ForeColor = Color.FromArgb(ColorDialogue.Color.R, ColorDialogue.Color.G, ColorDialogue.Color.B);
                pnlWindMitOtherStates.ForeColor = Color.FromArgb(ColorDialogue.Color.R, ColorDialogue.Color.G, ColorDialogue.Color.B);
                pnlSecurityInformation.ForeColor = Color.FromArgb(ColorDialogue.Color.R, ColorDialogue.Color.G, ColorDialogue.Color.B);
                pnlOptional.ForeColor = Color.FromArgb(ColorDialogue.Color.R, ColorDialogue.Color.G, ColorDialogue.Color.B);
                pnlKitchensBathsGarages.ForeColor = Color.FromArgb(ColorDialogue.Color.R, ColorDialogue.Color.G, ColorDialogue.Color.B);
                pnlClimateControl.ForeColor = Color.FromArgb(ColorDialogue.Color.R, ColorDialogue.Color.G, ColorDialogue.Color.B);

                pnlFlooring.ForeColor = Color.FromArgb(ColorDialogue.Color.R, ColorDialogue.Color.G, ColorDialogue.Color.B);
                pnlPorches.ForeColor = Color.FromArgb(ColorDialogue.Color.R, ColorDialogue.Color.G, ColorDialogue.Color.B);
                pnlQuality.ForeColor = Color.FromArgb(ColorDialogue.Color.R, ColorDialogue.Color.G, ColorDialogue.Color.B);

                string foregroundColor = $"{ColorDialogue.Color.R}-{ColorDialogue.Color.G}-{ColorDialogue.Color.B}";

                XMLClass.SetNodeValue(QRGlobals.OptionsFile, "Options/SeparatorForegroundColor", foregroundColor);
            }
        }
        private void clientForegroundToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            SetClientSeparatorForegroundColor();
        }
        #endregion

        /// <summary>
        /// Runs before the property carrier box changes state. A check must pass these steps in
        /// order: the mailing-address step, an optional notice for one carrier, client and property
        /// tab validation, RCE validation when chkRCE is on, the home preflight (plus the auto
        /// preflight for two carriers), and a credential check in single-user mode. The first
        /// failure cancels the check and returns. On success the carrier is appended to
        /// lstSelectedSites.
        /// </summary>
        private void checkedListBoxProperty_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // e.Index is the item being toggled. Its text serves as the carrier name in the
            // comparisons below and is what gets stored in lstSelectedSites.
            string sName = (string)clbAvailablePropertyCarriers.Items[e.Index];

            if (e.NewValue == CheckState.Checked)
            {
                #region Fill mailing address given add change of address
                // ProcessMailingAddress runs on every check attempt before any validation, so it
                // still runs when a later step rejects the carrier.
                ProcessMailingAddress();
                #endregion

                // For this one carrier, with a form type containing DP-1 or DP-3, a notice says
                // the quote will use a different policy type. sPropType becomes "DP1" when the
                // text contains "DP-1"; any other matching text becomes "DP3".
                if (sName == "Peoples Trust" && (cboFormType.Text.Contains("DP-1") || cboFormType.Text.Contains("DP-3")))
                {
                    bool showBasicChoiceMessage = false;

                    // A missing options file leaves the flag false, so the notice is shown.
                    if (System.IO.File.Exists(QRGlobals.OptionsFile))
                    {
                        showBasicChoiceMessage = XMLClass.GetBooleanNodeValue(QRGlobals.OptionsFile, "Options/BasicChoiceMessage");
                    }

                    if (!showBasicChoiceMessage)
                    {
                        string sPropType = cboFormType.Text.Contains("DP-1") == true ? "DP1" : "DP3";
                        using (FormDialog TopMessage = new FormDialog(0, 0, "Hide", "OK", "Don't display this message again. Always quote as Basic Choice."))
                        {
                            TopMessage.StartPosition = FormStartPosition.CenterParent;
                            TopMessage.Text = "Basic Choice";
                            TopMessage.txtmessage.Text = $"Peoples Trust does not have {sPropType} policy type.  They have a Basic Choice policy that is hybrid of Dwelling Fire and Homeowner policies.  This lead will be quoted as a Basic Choice Policy.";
                            TopMessage.TopMost = true;

                            // Only a DialogResult.Yes stores BasicChoiceMessage as True, which
                            // suppresses the notice on later checks. Any other result means it
                            // shows again next time. The carrier check continues either way.
                            if (TopMessage.ShowDialog(this) == DialogResult.Yes)
                            {
                                XMLClass.AppendXML(QRGlobals.OptionsFile, "Options", "BasicChoiceMessage", "True");
                            }
                        }
                    }


                }

                // Both flags are cleared first, so after this attempt only the section that
                // failed, if any, is marked.
                pinkClient = false;
                pinkProperty = false;

                // GetInvalidFields returns the labels of the bad fields on the given tab. A
                // non-empty list switches to that tab, sets its flag, lists the fields in a
                // warning and cancels the check. Example: two bad client fields give "2 invalid
                // field(s) in the Client Section." followed by the two names, one per line.
                List<string> invalidClientFields = GetInvalidFields(tabPageClient);
                if (invalidClientFields.Count > 0)
                {
                    tabControlMain.SelectedIndex = tabControlMain.TabPages.IndexOf(tabPageClient);
                    tabControlMain.TabPages["tabPageClient"].Parent.Select();

                    pinkClient = true;

                    MessageBox.Show(this, $"{invalidClientFields.Count} invalid field(s) in the Client Section.{Environment.NewLine}"
                    + "Please fill and/or correct the following field(s) from the Client Section." + Environment.NewLine + Environment.NewLine + String.Join(Environment.NewLine, invalidClientFields),
                    "Invalid Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    e.NewValue = CheckState.Unchecked;
                    return;
                }

                // Property validation runs only once the client tab is clean, so at most one
                // section warning appears per attempt.
                List<string> invalidPropertyFields = GetInvalidFields(tabPageProperty);
                if (invalidPropertyFields.Count > 0)
                {
                    tabControlMain.SelectedIndex = tabControlMain.TabPages.IndexOf(tabPageProperty);
                    tabControlMain.TabPages["tabPageProperty"].Parent.Select();

                    pinkProperty = true;

                    MessageBox.Show(this, $"{invalidPropertyFields.Count} invalid field(s) in the Property Section.{Environment.NewLine}"
                    + "Please fill and/or correct the following field(s) from the Property Section." + Environment.NewLine + Environment.NewLine + String.Join(Environment.NewLine, invalidPropertyFields),
                    "Invalid Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    e.NewValue = CheckState.Unchecked;
                    return;
                }


                // Check RCE if checked
                if (chkRCE.Checked)
                {
                    // The RCE tab is validated only while chkRCE is checked. A failure there sets
                    // pinkProperty, the same flag used for the property tab.
                    List<string> invalidPropertyRCEFields = GetInvalidFields(tabPagePropertyRCE);
                    if (invalidPropertyRCEFields.Count > 0)
                    {
                        tabControlMain.SelectedIndex = tabControlMain.TabPages.IndexOf(tabPagePropertyRCE);
                        tabControlMain.TabPages["tabPagePropertyRCE"].Parent.Select();

                        pinkProperty = true;

                        MessageBox.Show(this, $"{invalidPropertyRCEFields.Count} invalid field(s) in the RCE Section.{Environment.NewLine}"
                        + "Please fill and/or correct the following field(s) from the RCE Section." + Environment.NewLine + Environment.NewLine + String.Join(Environment.NewLine, invalidPropertyRCEFields),
                        "Missing Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        e.NewValue = CheckState.Unchecked;
                        return;
                    }
                }

                // The final false is passed through to the home preflight. A false return cancels
                // the check without a message from this method.
                if (!PreFlightHome.PreFlightCheckList(this, sName, false))
                {
                    e.NewValue = CheckState.Unchecked;
                    return;
                }

                // These two carriers also need the auto preflight. It is always called with the
                // same fixed carrier name, whichever of the two was checked.
                if (sName == "American Home" || sName == "AAA")
                {
                    if (!PreFlightAuto.PreFlightCheckList(this, "AAA"))
                    {
                        e.NewValue = CheckState.Unchecked;
                        return;
                    }
                }

                // Any earlier entry with this name is dropped before the new one is appended.
                // Re-checking a carrier therefore moves it to the end of the quoting order instead
                // of adding a second copy.
                for (int iIndex = 0; iIndex < lstSelectedSites.Items.Count; iIndex++)
                {
                    if (lstSelectedSites.Items[iIndex].ToString() == sName)
                        lstSelectedSites.Items.RemoveAt(iIndex);
                }

                lstSelectedSites.Items.Add(sName);

                // Credentials are checked only when QRGlobals.MultiUser is false; in multi-user
                // mode the carrier is kept without this check. The one carrier matched here is
                // checked under carrierName "Home", where the auto and flood handlers use "Auto"
                // and "Flood".
                if (!QRGlobals.MultiUser)
                {
                    var SiteName = sName;
                    var carrierName = "";
                    if (sName == "National General") { carrierName = "Home"; }
                    var myCarrierSitePassed = LoginCheck.CheckForCredentials(SiteName, false, cboPropertyState.Text, false, carrierName);

                    if (!myCarrierSitePassed)
                    {
                        // This cancel happens after the carrier was appended; the Unchecked block
                        // below removes it again.
                        e.NewValue = CheckState.Unchecked;
                    }
                    //else show message when they dont have login but will use franchise login
                    else if (QRGlobals.agency.FranchiseService_Id != Guid.Empty && !QRGlobals.agency.IsEnterprise)
                    {
                        // Reached when credentials pass and the agency has a franchise id but is
                        // not an enterprise. The user may then be told that franchise-managed
                        // credentials will be used. The state is upper-cased before the lookup.
                        PromptFranchiseCarriersExplanationIfNeeded(SiteName, QRGlobals.User.EmailAddress, cboPropertyState.Text.ToUpper(), carrierName);
                    }
                }
            }

            // Runs both for a user's own uncheck and for a check cancelled above. It removes the
            // carrier from lstSelectedSites so the list matches the boxes.
            if (e.NewValue == CheckState.Unchecked)
            {
                var sCarrier = (string)clbAvailablePropertyCarriers.Items[e.Index];
                for (int iIndex = 0; iIndex < lstSelectedSites.Items.Count; iIndex++)
                {
                    if (lstSelectedSites.Items[iIndex].ToString() == sCarrier)
                        lstSelectedSites.Items.RemoveAt(iIndex);
                }
            }
        }
        /// <summary>
        /// Shows the franchise-credentials explanation unless the user has turned it off.
        /// Options/DontShowFranchisePreflightMessage is read only when the options file exists, so
        /// a missing file leaves the message enabled. The formType parameter receives the
        /// carrierName passed by the callers.
        /// </summary>
        private void PromptFranchiseCarriersExplanationIfNeeded(string SiteName, string user, string quoteState, string formType)
        {
            var showFranchiseMessage = false;
            if (System.IO.File.Exists(QRGlobals.OptionsFile))
            {
                showFranchiseMessage = XMLClass.GetBooleanNodeValue(QRGlobals.OptionsFile, "Options/DontShowFranchisePreflightMessage");
            }
            if (!showFranchiseMessage)
            {
                var csLogin = LoginToolBox.GetCarrierLogins(SiteName, user, quoteState, false, formType);
                // The message appears only when the carrier login lookup reports UserAccessList
                // "FRANCHISE". A null result makes the comparison false, so nothing is shown.
                if (csLogin?.UserAccessList == "FRANCHISE")
                {
                    using (FormAnswerQuestion displayMessage = new FormAnswerQuestion(false))
                    {
                        displayMessage.StartPosition = FormStartPosition.CenterParent;
                        displayMessage.TopMost = true;
                        displayMessage.txtMessage.Text = "You've selected a carrier to quote for which you do not have credentials entered, but your franchise does." + Environment.NewLine +
                            "Franchise quoting is available with VirtualBOTS and VIP Carriers, and will use credentials managed by your franchise. Bridging may be disabled based on your franchise's configuration." + Environment.NewLine +
                            "If your agency has an appointment with the selected carrier, ask your agency admin to enter those credentials into Site Manager, and those credentials will automatically be used instead of the ones managed by your franchise.";
                        displayMessage.ShowDialog(this);

                        // Ticking cbDefault writes "True" under Options, which makes the read
                        // above return true and skips the message on later checks. Leaving it
                        // unticked writes nothing.
                        if (displayMessage.cbDefault.Checked)
                            XMLClass.AppendXML(QRGlobals.OptionsFile, "Options", "DontShowFranchisePreflightMessage", displayMessage.cbDefault.Checked.ToString());

                    }
                }
            }
        }

        /// <summary>
        /// Auto counterpart of the property handler. One carrier is refused outright; otherwise the
        /// client tab, the auto policy tab and the auto preflight are checked, followed by
        /// credentials against the garaging state. Unlike the property handler, the credential
        /// check also runs in multi-user mode.
        /// </summary>
        private void checkedListBoxAuto_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (e.NewValue == CheckState.Checked)
            {
                string sName = (string)clbAutoAvailableCarriers.Items[e.Index];

                // change to suspend automation of The Hartford per request of The Hartford
                if (sName == "Hartford")
                {
                    // This refusal comes before the pink flags are reset and before any
                    // validation.
                    MessageBox.Show(this, "BelmeRo has suspended automating The Hartford temporarily per The Hartford's request. We are working with them to resolve any possible issues.", "The Hartford", MessageBoxButtons.OK);
                    e.NewValue = CheckState.Unchecked;
                    return;
                }

                // pinkAutoPolicy takes the place of pinkProperty here, because the property tabs
                // are not validated for auto.
                pinkClient = false;
                pinkAutoPolicy = false;

                List<string> invalidClientFields = GetInvalidFields(tabPageClient);
                if (invalidClientFields.Count > 0)
                {
                    tabControlMain.SelectedIndex = tabControlMain.TabPages.IndexOf(tabPageClient);
                    tabControlMain.TabPages["tabPageClient"].Parent.Select();

                    pinkClient = true;

                    MessageBox.Show(this, $"{invalidClientFields.Count} invalid field(s) in the Client Section.{Environment.NewLine}"
                    + "Please fill and/or correct the following field(s) from the Client Section." + Environment.NewLine + Environment.NewLine + String.Join(Environment.NewLine, invalidClientFields),
                    "Invalid Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    e.NewValue = CheckState.Unchecked;
                    return;
                }

                List<string> invalidAutoPolicyFields = GetInvalidFields(tabPagePolicyAuto);
                if (invalidAutoPolicyFields.Count > 0)
                {
                    // The auto policy tab sits in tabControlAuto, so that control is switched
                    // rather than tabControlMain.
                    tabControlAuto.SelectedIndex = tabControlAuto.TabPages.IndexOf(tabPagePolicyAuto);
                    tabControlAuto.TabPages["tabPagePolicyAuto"].Parent.Select();

                    pinkAutoPolicy = true;

                    MessageBox.Show(this, $"{invalidAutoPolicyFields.Count} invalid field(s) in the Auto Policy Section.{Environment.NewLine}"
                    + "Please fill and/or correct the following field(s) from the Auto Policy Section." + Environment.NewLine + Environment.NewLine + String.Join(Environment.NewLine, invalidAutoPolicyFields),
                    "Invalid Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    e.NewValue = CheckState.Unchecked;
                    return;
                }

                if (!PreFlightAuto.PreFlightCheckList(this, sName))
                {
                    e.NewValue = CheckState.Unchecked;
                    return;
                }

                // The same remove-then-append as in the property handler keeps one entry per
                // carrier and puts a re-checked carrier last.
                for (int iIndex = 0; iIndex < lstSelectedSitesAuto.Items.Count; iIndex++)
                {
                    if (lstSelectedSitesAuto.Items[iIndex].ToString() == sName)
                        lstSelectedSitesAuto.Items.RemoveAt(iIndex);
                }

                lstSelectedSitesAuto.Items.Add(sName);


                var SiteName = sName;
                var carrierName = "";
                if (sName == "National General") { carrierName = "Auto"; }
                // The garaging state text is upper-cased, and the one carrier matched above is
                // checked under carrierName "Auto".
                var myCarrierSitePassed = LoginCheck.CheckForCredentials(SiteName, false, cboAutoPolicyGarageState.Text.ToUpper(), false, carrierName);

                if (!myCarrierSitePassed)
                {
                    // The carrier appended above is taken out again by the Unchecked block below.
                    e.NewValue = CheckState.Unchecked;
                }
                //else show message when they dont have login but will use franchise login
                else if (QRGlobals.agency.FranchiseService_Id != Guid.Empty && !QRGlobals.agency.IsEnterprise)
                {
                    PromptFranchiseCarriersExplanationIfNeeded(SiteName, QRGlobals.User.EmailAddress, cboAutoPolicyGarageState.Text.ToUpper(), carrierName);
                }
            }

            // Delete if Carrier is no longer selected to Auto quote
            if (e.NewValue == CheckState.Unchecked)
            {
                String sCarrier = (String)clbAutoAvailableCarriers.Items[e.Index];
                for (int iIndex = 0; iIndex < lstSelectedSitesAuto.Items.Count; iIndex++)
                {
                    if (lstSelectedSitesAuto.Items[iIndex].ToString() == sCarrier)
                        lstSelectedSitesAuto.Items.RemoveAt(iIndex);
                }
            }

        }

        /// <summary>
        /// Flood counterpart of the property handler. It validates the client tab, the property tab
        /// for one carrier only, then the flood policy tab and the flood preflight, and finally
        /// checks credentials. pinkFlood is cleared at the start along with the client and property
        /// flags.
        /// </summary>
        private void checkedListBoxFlood_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (e.NewValue == CheckState.Checked)
            {
                string sName = (string)clbFloodAvailableCarriers.Items[e.Index];

                pinkClient = false;
                pinkProperty = false;
                pinkFlood = false;

                List<string> invalidClientFields = GetInvalidFields(tabPageClient);
                if (invalidClientFields.Count > 0)
                {
                    tabControlMain.SelectedIndex = tabControlMain.TabPages.IndexOf(tabPageClient);
                    tabControlMain.TabPages["tabPageClient"].Parent.Select();

                    pinkClient = true;

                    MessageBox.Show(this, $"{invalidClientFields.Count} invalid field(s) in the Client Section.{Environment.NewLine}"
                    + "Please fill and/or correct the following field(s) from the Client Section." + Environment.NewLine + Environment.NewLine + String.Join(Environment.NewLine, invalidClientFields),
                    "Invalid Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    e.NewValue = CheckState.Unchecked;
                    return;
                }

                // Only this carrier needs a valid property tab; for the other flood carriers,
                // property errors do not block the check.
                if (sName == "Tower Hill")
                {

                    List<string> invalidPropertyFields = GetInvalidFields(tabPageProperty);
                    if (invalidPropertyFields.Count > 0)
                    {
                        tabControlMain.SelectedIndex = tabControlMain.TabPages.IndexOf(tabPageProperty);
                        tabControlMain.TabPages["tabPageProperty"].Parent.Select();

                        pinkProperty = true;

                        MessageBox.Show(this, $"{invalidPropertyFields.Count} invalid field(s) in the Property Section.{Environment.NewLine}"
                        + "Please fill and/or correct the following field(s) from the Property Section." + Environment.NewLine + Environment.NewLine + String.Join(Environment.NewLine, invalidPropertyFields),
                        "Invalid Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        e.NewValue = CheckState.Unchecked;
                        return;
                    }
                }


                List<string> invalidFloodPolicyFields = GetInvalidFields(tabPageFloodPolicy);
                if (invalidFloodPolicyFields.Count > 0)
                {
                    // The flood policy tab sits in tabControlFlood, so that control is switched.
                    tabControlFlood.SelectedIndex = tabControlFlood.TabPages.IndexOf(tabPageFloodPolicy);
                    tabControlFlood.TabPages["tabPageFloodPolicy"].Parent.Select();

                    pinkFlood = true;

                    MessageBox.Show(this, $"{invalidFloodPolicyFields.Count} invalid field(s) in the Flood Section.{Environment.NewLine}"
                    + "Please fill and/or correct the following field(s) from the Flood Section." + Environment.NewLine + Environment.NewLine + String.Join(Environment.NewLine, invalidFloodPolicyFields),
                    "Invalid Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    e.NewValue = CheckState.Unchecked;
                    return;
                }

                if (!PreFlightFlood.PreFlightCheckList(this, sName))
                {
                    e.NewValue = CheckState.Unchecked;
                    return;
                }


                for (int iIndex = 0; iIndex < lstSelectedSitesFlood.Items.Count; iIndex++)
                {
                    if (lstSelectedSitesFlood.Items[iIndex].ToString() == sName)
                        lstSelectedSitesFlood.Items.RemoveAt(iIndex);
                }

                lstSelectedSitesFlood.Items.Add(sName);
                var SiteName = sName;
                var carrierName = "";
                // For names containing " (Torrent)", the suffix is removed and the rest is looked
                // up in Site_Torrent_Flood.carriersNoLoginList. On a match, the credential lookup
                // uses the bare name with every "NA" replaced by "North America". Example: a
                // listed "Sample NA (Torrent)" is checked as "Sample North America". A suffixed
                // name that is not in the list is checked unchanged.
                if (!String.IsNullOrWhiteSpace(sName) && sName.Contains("(Torrent)"))
                {
                    if (Site_Torrent_Flood.carriersNoLoginList.Contains(sName.Replace(" (Torrent)", ""))) { SiteName = sName.Replace(" (Torrent)", "").Replace("NA", "North America"); }
                }
                else if (sName == "National General") { carrierName = "Flood"; }
                var myCarrierSitePassed = LoginCheck.CheckForCredentials(SiteName, false, cboPropertyState.Text.ToUpper(), false, carrierName);

                if (!myCarrierSitePassed)
                {
                    // One carrier stays checked even when the credential check fails. Any other
                    // carrier is cancelled here and then removed by the block below.
                    if (sName != "Flood Risk Solutions") e.NewValue = CheckState.Unchecked;
                }
                //else show message when they dont have login but will use franchise login
                else if (QRGlobals.agency.FranchiseService_Id != Guid.Empty && !QRGlobals.agency.IsEnterprise)
                {
                    // The franchise lookup receives sName, not the adjusted SiteName, so a
                    // suffixed name is looked up exactly as it appears in the list.
                    PromptFranchiseCarriersExplanationIfNeeded(sName, QRGlobals.User.EmailAddress, cboPropertyState.Text.ToUpper(), carrierName);
                }
            }


            // Delete if Carrier is no longer selected to Flood quote
            if (e.NewValue == CheckState.Unchecked)
            {
                String sCarrier = (String)clbFloodAvailableCarriers.Items[e.Index];
                for (int iIndex = 0; iIndex < lstSelectedSitesFlood.Items.Count; iIndex++)
                {
                    if (lstSelectedSitesFlood.Items[iIndex].ToString() == sCarrier)
                        lstSelectedSitesFlood.Items.RemoveAt(iIndex);
                }
            }

        }

        /// <summary>
        /// The up and down buttons for the property and auto lists share the two move helpers
        /// below.
        /// </summary>
        private void btnSiteUp_Click(object sender, EventArgs e)
        {
            MoveSiteUpInListBox(lstSelectedSites);
        }
        private void btnSiteDown_Click(object sender, EventArgs e)
        {
            MoveSiteDownInListBox(lstSelectedSites);
        }
        private void btnSiteUpAuto_Click(object sender, EventArgs e)
        {
            MoveSiteUpInListBox(lstSelectedSitesAuto);
        }
        private void btnSiteDownAuto_Click(object sender, EventArgs e)
        {
            MoveSiteDownInListBox(lstSelectedSitesAuto);
        }

        /// <summary>
        /// Moves the selected item up one place and keeps it selected; the top item wraps to the
        /// bottom. Example: with four items and the first selected, the item is removed and
        /// inserted at index 3, the end of the now three-item list; a selected third item would go
        /// to index 1 instead. Nothing happens when no item is selected. The position comes from
        /// IndexOf, so when texts repeat, the first match is the one moved.
        /// </summary>
        private void MoveSiteUpInListBox(ListBox LB)
        {
            if (LB.SelectedItems.Count > 0)
            {
                var item = LB.SelectedItem;
                int index = LB.Items.IndexOf(item);
                int size = LB.Items.Count;

                if (index == 0)
                {
                    LB.Items.Remove(item);
                    LB.Items.Insert(size - 1, item);
                    LB.SetSelected(size - 1, true);
                }
                else
                {
                    LB.Items.Remove(item);
                    LB.Items.Insert(index - 1, item);
                    LB.SetSelected(index - 1, true);
                }
            }

        }
        /// <summary>
        /// Mirror of the up move; the bottom item wraps to the top. Example: with four items and
        /// the last (index 3) selected, it is removed and reinserted at 0; an item at index 1 would
        /// go to index 2.
        /// </summary>
        private void MoveSiteDownInListBox(ListBox LB)
        {
            if (LB.SelectedItems.Count > 0)
            {
                var item = LB.SelectedItem;
                int index = LB.Items.IndexOf(item);
                int size = LB.Items.Count;

                if (index == size - 1)
                {
                    LB.Items.Remove(item);
                    LB.Items.Insert(0, item);
                    LB.SetSelected(0, true);
                }
                else
                {
                    LB.Items.Remove(item);
                    LB.Items.Insert(index + 1, item);
                    LB.SetSelected(index + 1, true);
                }
            }
        }

        /// <summary>
        /// Chooses the import type from sender.ToString(), which for a menu item returns its Text.
        /// Only an exact match with the one literal tested switches ImportType to the second value.
        /// Every other sender keeps the ACORD XML default, and ImportACORDXML receives whichever
        /// type was chosen.
        /// </summary>
        private void ImportACORDXMLFile_Click(object sender, EventArgs e)
        {
            var ImportType = "ACORD_XML_Import";
            string command = sender.ToString();
            if (command == "from Hawksoft")
            {
                ImportType = "Hawksoft_Import";
            }
            ImportACORDXML(ImportType);
        }
    }
}
