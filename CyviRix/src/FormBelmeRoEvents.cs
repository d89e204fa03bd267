/*
 * Event handlers for the form's property-coverage boxes, its lead list, its default buttons and
 * its menu items that open files, folders and web pages. Coverage B, C and D follow coverage A
 * through their percent combo boxes. For HO-4 and HO-6 form types, coverage C is the base that B
 * and D are checked against, and C drives D. Typing in a coverage box switches its combo to
 * "Custom" so later recalculation leaves the typed amount alone, and leaving a box trims it and
 * caps it at its base. Every coverage edit sets QRGlobals.LeadChanged, and InLoadEvent together
 * with LoadLeadsOnStartup decides whether lead selection fetches anything.
 */
using Newtonsoft.Json;
using CyviRix.EllaNia;
using RestSharp;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using System.Web.UI;
using System.Windows.Forms;
using Files = System.IO.File;
using Point = System.Drawing.Point;

namespace CyviRix
{
    public partial class FormBelmeRo : Form
    {
        /// <summary>
        /// Cleans coverage A and pushes derived amounts into B, C and D. Assigning the stripped
        /// text changes Text, which raises this handler again with the cleaned value. For example,
        /// "$250,000" becomes "250000", and the second pass then recalculates from that number.
        /// </summary>
        private void txtCoverageA_TextChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;

            txtCoverageA.BackColor = Color.Azure;
            if(!string.IsNullOrEmpty(txtCoverageA.Text))
                txtCoverageA.Text = txtCoverageA.Text.Replace("$", "").Replace(",", "");

            if(cboFormType.Text.Contains("HO-4"))
                txtCoverageA.BackColor = Color.Azure;

            if(chkRCE.Checked)
                txtCoverageA.BackColor = Color.Azure;

            // The predictor coverage box always mirrors coverage A, including while A is blank or
            // short.
            txtPredictorCoverage.Text = txtCoverageA.Text;

            // Recalculation needs at least five characters, so "10000" triggers it and "9999" does
            // not. This also skips the amounts passed through while the user is still typing the
            // first digits.
            if (txtCoverageA.Text.Length > 4)
            {
                // A combo that is disabled, blank or set to "Custom" marks coverage B as a typed
                // amount, so it is not overwritten from A.
                if (cboCoverageBPercent.Enabled && !string.IsNullOrWhiteSpace(cboCoverageBPercent.Text) && cboCoverageBPercent.Text != "Custom")
                    txtCoverageB.Text = CF.GetCoverageBFromPercent(txtCoverageA.Text, cboCoverageBPercent.Text);

                if (cboCoverageCPercent.Enabled && !string.IsNullOrWhiteSpace(cboCoverageCPercent.Text) && cboCoverageCPercent.Text != "Custom")
                    txtCoverageC.Text = CF.GetCoverageCByPercent(txtCoverageA.Text, cboCoverageCPercent.Text);

                // For renters and condo forms, coverage D is derived from C in
                // txtCoverageC_TextChanged instead of from A.
                if (cboFormType.Text != "HO-4: Renters Policy. (Renting property and just insuring contents.)" && cboFormType.Text != "HO-6: Condo Owners Policy")
                {
                    if (cboCoverageDPercent.Enabled && !string.IsNullOrWhiteSpace(cboCoverageDPercent.Text) && cboCoverageDPercent.Text != "Custom")
                        txtCoverageD.Text = CF.GetCoverageDFromPercent(txtCoverageA.Text, cboCoverageDPercent.Text);
                }
            }
        }

        /// <summary>
        /// Caps B, C and D once A is final, so none of them exceeds its base after A is lowered.
        /// </summary>
        private void txtCoverageA_Leave(object sender, EventArgs e)
        {
            VerifyCoverageBIsLessThanDeterminateCoverage();
            VerifyCoverageCIsLessThanDeterminateCoverage();
            VerifyCoverageDIsLessThanDeterminateCoverage();
        }

        /// <summary>
        /// Only digits and control characters such as Backspace reach the box. A typed digit flips
        /// the percent combo to "Custom", so the amount is no longer recalculated from A. Pasted
        /// text does not pass through KeyPress; the digit filter in the Leave handler handles that.
        /// </summary>
        private void txtCoverageB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                e.Handled = true;
            else
                if (char.IsDigit(e.KeyChar))
                    cboCoverageBPercent.Text = "Custom";
        }

        /// <summary>
        /// Delete raises no KeyPress character, so edits that remove characters are caught here.
        /// KeyData is compared whole, so a key combined with a modifier such as Ctrl+Back does not
        /// match.
        /// </summary>
        private void TxtCoverageB_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete || e.KeyData == Keys.Back)
                cboCoverageBPercent.Text = "Custom";
        }

        private void TxtCoverageC_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete || e.KeyData == Keys.Back)
                cboCoverageCPercent.Text = "Custom";
        }

        private void TxtCoverageD_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete || e.KeyData == Keys.Back)
                cboCoverageDPercent.Text = "Custom";
        }

        /// <summary>
        /// Normalises coverage B when focus leaves it. A filled box keeps only the part before any
        /// decimal point, so "1500.75" is reduced to "1500" before CF.GetNumbersOnly. An empty box
        /// is refilled from the percent combo when possible.
        /// </summary>
        private void txtCoverageB_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(txtCoverageB.Text))
            {
                txtCoverageB.Text = CF.GetNumbersOnly(txtCoverageB.Text.Split('.')[0]);

                // A zero amount selects the excluded option. When the combo already shows it,
                // control falls to the cap check, which leaves 0 unchanged.
                if (txtCoverageB.Text == "0" && cboCoverageBPercent.Text != "0% - Excluded")
                    cboCoverageBPercent.Text = "0% - Excluded";
                else
                    VerifyCoverageBIsLessThanDeterminateCoverage();

                // A typed amount with no combo choice is labelled "Custom", which
                // TxtCoverageB_TextChanged relies on.
                if (string.IsNullOrWhiteSpace(cboCoverageBPercent.Text))
                    cboCoverageBPercent.Text = "Custom";
            }
            else
            {
                // Refilling needs the same conditions as in txtCoverageA_TextChanged. Otherwise
                // the box is set to "", which also clears text that is only whitespace.
                if(txtCoverageA.Text.Length > 4 && cboCoverageBPercent.Enabled && !string.IsNullOrWhiteSpace(cboCoverageBPercent.Text) && cboCoverageBPercent.Text != "Custom")
                    txtCoverageB.Text = CF.GetCoverageBFromPercent(txtCoverageA.Text, cboCoverageBPercent.Text);
                else
                    txtCoverageB.Text = "";
            }
        }

        /// <summary>
        /// Caps coverage B at its base: coverage C for renters and condo forms, coverage A
        /// otherwise. A blank base or a base of "0" disables the cap. Example: with A at 200000 and
        /// B at 250000, B becomes "200000" and its combo becomes "Custom".
        /// </summary>
        private void VerifyCoverageBIsLessThanDeterminateCoverage()
        {
            string coverageA;
            if (cboFormType.Text == "HO-4: Renters Policy. (Renting property and just insuring contents.)" || cboFormType.Text == "HO-6: Condo Owners Policy")
                coverageA = txtCoverageC.Text;
            else
                coverageA = txtCoverageA.Text;

            if (!string.IsNullOrWhiteSpace(coverageA) && coverageA != "0")
            {
                if (txtCoverageB.Text.ConvertStringToDouble() > coverageA.ConvertStringToDouble())
                {
                    // The base text is copied as it stands, so B takes the base's exact
                    // formatting.
                    txtCoverageB.Text = coverageA;
                    cboCoverageBPercent.Text = "Custom";
                }
            }
        }

        /// <summary>
        /// CheckControl gets "Optional" only while an enabled combo holds a percent, meaning B is
        /// being derived. A typed or combo-less amount gets the one-argument call.
        /// </summary>
        private void TxtCoverageB_TextChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            if (!cboCoverageBPercent.Enabled || cboCoverageBPercent.Text == "Custom")
                CheckControl(txtCoverageB);
            else
                CheckControl(txtCoverageB, "Optional");
        }

        /// <summary>
        /// Works the same way as the B key filter, for coverage C.
        /// </summary>
        private void txtCoverageC_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                e.Handled = true;
            else
                if (char.IsDigit(e.KeyChar))
                    cboCoverageCPercent.Text = "Custom";
        }

        /// <summary>
        /// Normalises coverage C on Leave in the same way as B. When emptied, C is refilled from A
        /// whatever the form type.
        /// </summary>
        private void txtCoverageC_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(txtCoverageC.Text))
            {
                txtCoverageC.Text = CF.GetNumbersOnly(txtCoverageC.Text.Split('.')[0]);

                if (txtCoverageC.Text == "0" && cboCoverageCPercent.Text != "0% - Excluded")
                    cboCoverageCPercent.Text = "0% - Excluded";
                else
                    VerifyCoverageCIsLessThanDeterminateCoverage();

                if (string.IsNullOrWhiteSpace(cboCoverageCPercent.Text))
                    cboCoverageCPercent.Text = "Custom";
            }
            else
            {
                if (txtCoverageA.Text.Length > 4 && cboCoverageCPercent.Enabled && !string.IsNullOrWhiteSpace(cboCoverageCPercent.Text) && cboCoverageCPercent.Text != "Custom")
                    txtCoverageC.Text = CF.GetCoverageCByPercent(txtCoverageA.Text, cboCoverageCPercent.Text);
                else
                    txtCoverageC.Text = "";
            }
        }

        /// <summary>
        /// The cap applies only outside renters and condo forms, because on those forms C is itself
        /// the base for B and D. C is capped at A with the same blank and "0" exemptions as B.
        /// </summary>
        private void VerifyCoverageCIsLessThanDeterminateCoverage()
        {
            if (cboFormType.Text != "HO-4: Renters Policy. (Renting property and just insuring contents.)" && cboFormType.Text != "HO-6: Condo Owners Policy")
            {
                if (!string.IsNullOrWhiteSpace(txtCoverageA.Text) && txtCoverageA.Text != "0")
                {
                    if (txtCoverageC.Text.ConvertStringToDouble() > txtCoverageA.Text.ConvertStringToDouble())
                    {
                        txtCoverageC.Text = txtCoverageA.Text;
                        cboCoverageCPercent.Text = "Custom";
                    }
                }
            }
        }

        /// <summary>
        /// Sets the lead-changed flag and CheckControl mode as for B. On renters and condo forms it
        /// also recalculates D from C once C has five or more characters.
        /// </summary>
        private void txtCoverageC_TextChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            if (!cboCoverageCPercent.Enabled || cboCoverageCPercent.Text == "Custom")
                CheckControl(txtCoverageC);
            else
                CheckControl(txtCoverageC, "Optional");

            if (txtCoverageC.Text.Length > 4)
            {
                if (cboFormType.Text == "HO-4: Renters Policy. (Renting property and just insuring contents.)" || cboFormType.Text == "HO-6: Condo Owners Policy")
                {
                    if (cboCoverageDPercent.Enabled && !string.IsNullOrEmpty(cboCoverageDPercent.Text) && cboCoverageDPercent.Text != "Custom")
                        txtCoverageD.Text = CF.GetCoverageDFromPercent(txtCoverageC.Text, cboCoverageDPercent.Text);
                }
            }
        }

        /// <summary>
        /// Works the same way as the B key filter, for coverage D.
        /// </summary>
        private void txtCoverageD_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                e.Handled = true;
            else
                if (char.IsDigit(e.KeyChar))
                    cboCoverageDPercent.Text = "Custom";
        }

        /// <summary>
        /// Normalises coverage D on Leave. When emptied, D is refilled from A on ordinary forms and
        /// from C on renters and condo forms, each needing a five-character base and a percent in
        /// the combo.
        /// </summary>
        private void txtCoverageD_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(txtCoverageD.Text))
            {
                txtCoverageD.Text = CF.GetNumbersOnly(txtCoverageD.Text.Split('.')[0]);

                if (txtCoverageD.Text == "0" && cboCoverageDPercent.Text != "0% - Excluded")
                    cboCoverageDPercent.Text = "0% - Excluded";
                else
                    VerifyCoverageDIsLessThanDeterminateCoverage();

                if (string.IsNullOrWhiteSpace(cboCoverageDPercent.Text))
                    cboCoverageDPercent.Text = "Custom";
            }
            else
            {
                if (cboFormType.Text != "HO-4: Renters Policy. (Renting property and just insuring contents.)" && cboFormType.Text != "HO-6: Condo Owners Policy")
                {
                    if (txtCoverageA.Text.Length > 4 && cboCoverageDPercent.Enabled && !string.IsNullOrWhiteSpace(cboCoverageDPercent.Text) && cboCoverageDPercent.Text != "Custom")
                        txtCoverageD.Text = CF.GetCoverageDFromPercent(txtCoverageA.Text, cboCoverageDPercent.Text);
                    else
                        txtCoverageD.Text = "";
                }
                else
                {
                    if (txtCoverageC.Text.Length > 4 && cboCoverageDPercent.Enabled && !string.IsNullOrEmpty(cboCoverageDPercent.Text) && cboCoverageDPercent.Text != "Custom")
                        txtCoverageD.Text = CF.GetCoverageDFromPercent(txtCoverageC.Text, cboCoverageDPercent.Text);
                    else
                        txtCoverageD.Text = "";
                }
            }
        }

        /// <summary>
        /// Caps coverage D with the same base choice as B: C for renters and condo forms, A
        /// otherwise. An over-limit D is replaced by the base text and its combo set to "Custom".
        /// </summary>
        private void VerifyCoverageDIsLessThanDeterminateCoverage()
        {
            string coverageA;
            if (cboFormType.Text == "HO-4: Renters Policy. (Renting property and just insuring contents.)" || cboFormType.Text == "HO-6: Condo Owners Policy")
                coverageA = txtCoverageC.Text;
            else
                coverageA = txtCoverageA.Text;

            if (!string.IsNullOrWhiteSpace(coverageA) && coverageA != "0")
            {
                if (txtCoverageD.Text.ConvertStringToDouble() > coverageA.ConvertStringToDouble())
                {
                    txtCoverageD.Text = coverageA;
                    cboCoverageDPercent.Text = "Custom";
                }
            }
        }

        /// <summary>
        /// Chooses the CheckControl mode for D with the same rule as B.
        /// </summary>
        private void TxtCoverageD_TextChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            if (!cboCoverageDPercent.Enabled || cboCoverageDPercent.Text == "Custom")
                CheckControl(txtCoverageD);
            else
                CheckControl(txtCoverageD, "Optional");
        }

        /// <summary>
        /// Checking E-Policy with no email opens a modal dialog that already shows the requirement
        /// and has its own E-Policy box checked.
        /// </summary>
        private void chkEPolicy_CheckedChanged(object sender, EventArgs e)
        {
            if (chkEPolicy.Checked && string.IsNullOrWhiteSpace(txtEmailAddress.Text))
            {
                using (var frm = new FormFixEPolicy(txtEmailAddress.Text))
                {
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.txtMessage.Text = "If E-Policy is selected, then a valid Email Address is required.";
                    frm.chkEPolicy.Checked = true;
                    frm.TopMost = true;
                    frm.ShowDialog(this);
                    // Takes back the dialog's choice, so the user can supply an address or untick
                    // E-Policy there. Unticking raises this handler again with Checked false, so
                    // the dialog does not reopen.
                    chkEPolicy.Checked = frm.chkEPolicy.Checked;
                    txtEmailAddress.Text = frm.txtEmailAddress.Text;
                }
            }

            // The email field's validation gets !chkEPolicy.Checked, so the field is treated
            // differently depending on whether E-Policy is on.
            txtEmailAddress.ValidateField(!chkEPolicy.Checked, "Email");
        }

        private void btnVerifyPropertyAddress_Click(object sender, EventArgs e)
        {
            VerifyAddress2("Property");
        }

        /// <summary>
        /// While true, lead selection changes fetch nothing unless LoadLeadsOnStartup is set.
        /// </summary>
        public bool InLoadEvent { get; set; }

        private void cboLeadType_SelectedIndexChanged(object sender, EventArgs e)
        {
            GetThoseLeads();
        }

        /// <summary>
        /// A user without CanSeeAllLeads cannot untick "my leads only". The handler is detached
        /// while the box is rechecked, so the reset neither reruns this check nor fetches leads.
        /// Any other toggle fetches leads again.
        /// </summary>
        private void chkMyLeadsOnly_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkMyLeadsOnly.Checked && !QRGlobals.User.CanSeeAllLeads)
            {
                chkMyLeadsOnly.CheckedChanged -= chkMyLeadsOnly_CheckedChanged;
                chkMyLeadsOnly.Checked = true;
                chkMyLeadsOnly.CheckedChanged += chkMyLeadsOnly_CheckedChanged;
                MessageBox.Show(this, "Your user is not setup to see all leads.\r\nIf you believe this to be in error, please contact your system adminstrator or office manager.", "Access Restrictied", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
                GetThoseLeads();
        }

        /// <summary>
        /// Shows the wait cursor, and the finally block restores it even on the early return.
        /// </summary>
        private void GetThoseLeads()
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                if (InLoadEvent && !LoadLeadsOnStartup) return;

                // The four search modes here only relabel the input prompt and fetch nothing. A
                // search by that value is left for a later action.
                if (cboLeadType.Text == "By Zip Code")
                {
                    lblLastName.Text = "Enter Zip Code";
                }
                else if (cboLeadType.Text == "By Property State")
                {
                    lblLastName.Text = "Enter State";
                }
                else if (cboLeadType.Text == "By Email Address")
                {
                    lblLastName.Text = "Enter Email Address";
                }
                else if (cboLeadType.Text == "By Phone Number")
                {
                    lblLastName.Text = "Enter Phone Number";
                }
                else
                {
                    // Other lead types load only when a user with an email address is signed in.
                    if (QRGlobals.User != null && !string.IsNullOrEmpty(QRGlobals.User.EmailAddress))
                        GetLeadTypes();
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Routes the combo text to a loader. The zip-code and state cases show a prompt label
        /// during the load and reset it to "Last Name" afterwards. Any text that matches no case is
        /// passed on as a lead source name.
        /// </summary>
        private void GetLeadTypes()
        {
            switch (cboLeadType.Text)
            {
                case "New Web Leads":
                    GetWebLeads();
                    lblLastName.Text = "Last Name";
                    break;
                case "Recently Added":
                    GetWebLeadsByLastAdded();
                    lblLastName.Text = "Last Name";
                    break;
                case "Leads Assigned To Me":
                    GetAssignedLeads();
                    lblLastName.Text = "Last Name";
                    break;
                case "All Leads":
                    GetAllLeads();
                    lblLastName.Text = "Last Name";
                    break;
                case "By Zip Code":
                    lblLastName.Text = "Enter Zip Code";
                    GetLeadsByZipCode();
                    lblLastName.Text = "Last Name";
                    break;
                case "By Property State":
                    lblLastName.Text = "Enter State";
                    GetLeadsByState();
                    lblLastName.Text = "Last Name";
                    break;
                default:
                    GetLeadSourceLeads(cboLeadType.Text);
                    break;
            }
        }

        /// <summary>
        /// Shows the hands-free form modally, centred over this form, which it receives as its
        /// argument. The using block disposes it once the dialog closes.
        /// </summary>
        private void OpenHandsFreeForm()
        {
            using (var frm = new FormHandsFree(this))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog(this);
            }
        }

        public bool pinkClient { get; set; }
        public bool pinkProperty { get; set; }
        public bool pinkAutoPolicy { get; set; }
        public bool pinkFlood { get; set; }

        /// <summary>
        /// Fills only the auto-policy combos that are empty, so values already chosen are kept.
        /// Each default is the first entry whose Field.Name matches; with no match, the ?. yields
        /// null, which is assigned. Every entry's Field must be non-null, because Name is read from
        /// it without a check.
        /// </summary>
        private void btnApplyDefaultsAuto_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cboAutoPolicyBodilyInjury.Text))
                cboAutoPolicyBodilyInjury.Text = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "BodilyInjury")?.DefaultValue;

            if (string.IsNullOrEmpty(cboAutoPolicyUninsuredMotorist.Text))
                cboAutoPolicyUninsuredMotorist.Text = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "UninsuredMotorist")?.DefaultValue;

            if (string.IsNullOrEmpty(cboAutoPolicyPropertyDamage.Text))
                cboAutoPolicyPropertyDamage.Text = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "PropertyDamage")?.DefaultValue;

            if (string.IsNullOrEmpty(cboAutoPolicyMedicalPayments.Text))
                cboAutoPolicyMedicalPayments.Text = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "MedicalPayments")?.DefaultValue;

            if (string.IsNullOrEmpty(cboAutoPolicyPIPDeductible.Text))
                cboAutoPolicyPIPDeductible.Text = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "PIPDeductible")?.DefaultValue;

            if (string.IsNullOrEmpty(cboAutoPolicyWageLoss.Text))
                cboAutoPolicyWageLoss.Text = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "WageLoss")?.DefaultValue;

            if (string.IsNullOrEmpty(cboAutoPolicyAAAMember.Text))
                cboAutoPolicyAAAMember.Text = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "AAAMember")?.DefaultValue;
        }

        /// <summary>
        /// Applies flood defaults with the same rules: only empty boxes are filled, the first
        /// matching field name wins, and null is assigned when nothing matches.
        /// </summary>
        private void btnApplyDefaultsFlood_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cboFloodPolicyType.Text))
                cboFloodPolicyType.Text = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "PolicyType")?.DefaultValue;

            if (string.IsNullOrEmpty(cboWaitingPeriod.Text))
                cboWaitingPeriod.Text = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "WaitingPeriod")?.DefaultValue;

            if (string.IsNullOrEmpty(cboPriorFloodLoss.Text))
                cboPriorFloodLoss.Text = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "PriorFloodLoss")?.DefaultValue;

            if (string.IsNullOrEmpty(cboFloodDeductible.Text))
                cboFloodDeductible.Text = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "FloodDeductible")?.DefaultValue;
        }

        /// <summary>
        /// Looks for QuoteDoc.docx in the Docs subfolder of QRGlobals.BelmeRoFolder and hands it to
        /// the shell, which opens it with the program associated with .docx. A missing file shows
        /// the support number.
        /// </summary>
        private void docxQuoteTemplateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var mydocumentsPath = Path.Combine(QRGlobals.BelmeRoFolder, "Docs");
            var docxFile = Path.Combine(mydocumentsPath, "QuoteDoc.docx");
            if (Files.Exists(docxFile))
                Process.Start(docxFile);
            else
                MessageBox.Show(this, $"Your QuoteDoc.docx is missing. Call {QRGlobals.SupportNumber} for support.", "ZOUNDS!");
        }

        /// <summary>
        /// Opens the signatures folder under the user's roaming application-data folder in the
        /// shell, or names the full path when that folder does not exist.
        /// </summary>
        private void outlookSignatureFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var signaturesPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Microsoft\Signatures");
            if (Directory.Exists(signaturesPath))
                Process.Start(signaturesPath);
            else
                MessageBox.Show(this, $"Could not locate: {Environment.NewLine}{signaturesPath}", "Folder Not Found.");
        }

        /// <summary>
        /// Each menu item passes one site key to OpenCarrierSite.Start; the key strings must match
        /// what that helper expects.
        /// </summary>
        private void mnuOpenWebsiteAutoClearcover_Click(object sender, EventArgs e) { OpenCarrierSite.Start("Clearcover"); }
        private void mnuDairyland_Click(object sender, EventArgs e) { OpenCarrierSite.Start("Dairyland"); }
        private void mnuOpenWebsiteAutoFenixGeneral_Click(object sender, EventArgs e) { OpenCarrierSite.Start("Fenix General"); }
        private void mnuOpenWebsiteAutoRootAPI_Click(object sender, EventArgs e) { OpenCarrierSite.Start("Root"); }
        private void ForemostToolStripMenuItem_Click(object sender, EventArgs e) { OpenCarrierSite.Start("Foremost"); }
        private void mnuOpenWebsiteAutoKemper_Click(object sender, EventArgs e) { OpenCarrierSite.Start("Kemper"); }
        private void GainscoToolStripMenuItem_Click(object sender, EventArgs e) { OpenCarrierSite.Start("Gainsco"); }
        private void MercuryToolStripMenuItem_Click(object sender, EventArgs e) { OpenCarrierSite.Start("Mercury"); }
        private void mnuOpenWebsiteAutoNationalGeneral_Click(object sender, EventArgs e) { OpenCarrierSite.Start("National General"); }
        private void mnuOpenWebsiteMideRix_Click(object sender, EventArgs e) { OpenCarrierSite.Start("MideRix Group"); }
        private void progressiveToolStripMenuItem_Click(object sender, EventArgs e) { OpenCarrierSite.Start("Progressive"); }
        private void safeCoToolStripMenuItem_Click(object sender, EventArgs e) { OpenCarrierSite.Start("Safeco"); }
        private void mnuAutoOpenWebsiteTheGeneral_Click(object sender, EventArgs e) { OpenCarrierSite.Start("The General"); }
        /// <summary>
        /// The only carrier item that passes two further arguments, null and the carrier name
        /// again.
        /// </summary>
        private void travelersToolStripMenuItem_Click(object sender, EventArgs e) { OpenCarrierSite.Start("Travelers", null, "Travelers"); }
        private void mnuOpenWebsiteAutoWindhaven_Click(object sender, EventArgs e) { OpenCarrierSite.Start("Windhaven"); }
        private void mnuOpenWebsiteASIFlood_Click(object sender, EventArgs e) { OpenCarrierSite.Start("ASI Flood"); }
        private void mnuOpenWebsiteAmericanTraditionsTorrent_Click(object sender, EventArgs e) { OpenCarrierSite.Start("American Traditions (Torrent)"); }
        private void mnuOpenWebsiteBankersTorrent_Click(object sender, EventArgs e) { OpenCarrierSite.Start("Bankers (Torrent)"); }
        private void mnuOpenWebsiteCentauriTorrent_Click(object sender, EventArgs e) { OpenCarrierSite.Start("Centauri (Torrent)"); }
        private void mnuOpenWebsiteFloodRiskSolutions_Click(object sender, EventArgs e) { OpenCarrierSite.Start("Flood Risk Solutions"); }
        private void mnuOpenWebsiteFloodPro_Click(object sender, EventArgs e) { OpenCarrierSite.Start("FloodPro"); }
        private void mnuOpenWebsiteFloridaFamilyTorrent_Click(object sender, EventArgs e) { OpenCarrierSite.Start("Florida Family (Torrent)"); }
        private void mnuOpenWebsiteFrontlineTorrent_Click(object sender, EventArgs e) { OpenCarrierSite.Start("Frontline (Torrent)"); }
        private void mnuOpenWebsiteNationalGeneralTorrent_Click(object sender, EventArgs e) { OpenCarrierSite.Start("National General (Torrent)"); }
        private void mnuNeptune_Click(object sender, EventArgs e) { OpenCarrierSite.Start("Neptune"); }
        private void mnuOlympusFlood_Click(object sender, EventArgs e) { OpenCarrierSite.Start("Olympus Flood (Torrent)"); }
        private void mnuRocketMGA_Click(object sender, EventArgs e) { OpenCarrierSite.Start("Rocket MGA"); }
        private void mnuOpenWebsiteTowerHillFlood_Click(object sender, EventArgs e) { OpenCarrierSite.Start("Tower Hill Flood"); }
        private void mnuOpenWebsiteFloodSafehold_Click(object sender, EventArgs e) { OpenCarrierSite.Start("Safehold Special Risk (Torrent)"); }
        private void mnuOpenWebsiteSafepointTorrent_Click(object sender, EventArgs e) { OpenCarrierSite.Start("Safepoint (Torrent)"); }
        private void mnuOpenWebsiteFloodSelective_Click(object sender, EventArgs e) { OpenCarrierSite.Start("Selective Flood (Torrent)"); }
        private void mnuOpenWebSiteTheHartfordTorrent_Click(object sender, EventArgs e) { OpenCarrierSite.Start("The Hartford (Torrent)"); }
        private void mnuOpenWebsiteTowerHillTorrent_Click(object sender, EventArgs e) { OpenCarrierSite.Start("Tower Hill (Torrent)"); }
        private void mnuOpenWebsiteTypTap_Click(object sender, EventArgs e) { OpenCarrierSite.Start("TypTap"); }
        private void mnuOpenWebsiteUniversalNATorrent_Click(object sender, EventArgs e) { OpenCarrierSite.Start("Universal NA (Torrent)"); }
        private void mnuOpenWebsiteMirabexFlood_Click(object sender, EventArgs e) { OpenCarrierSite.Start("Mirabex Flood"); }
        private void zohoToolStripMenuItem_Click(object sender, EventArgs e) { OpenCarrierSite.Start("Zoho"); }

        /// <summary>
        /// Opens the web login page, adding a single sign-on token when possible. With no agency or
        /// user, the null-conditional ToString yields null, so the plain page opens.
        /// </summary>
        private void mnuOpenQRWeb_Click(object sender, EventArgs e)
        {
            var url = "https://web.belmero.example/qr-login.php";

            // The stored email and password are checked through QRFrontDoorClient.VerifyUser
            // first. The token is generated and appended only when that check succeeds.
            if (!string.IsNullOrWhiteSpace(QRGlobals.agency?.Agency_Id.ToString()) &&
                !string.IsNullOrWhiteSpace(QRGlobals.User?.AgencyUser_Id.ToString()) &&
                QRFrontDoorClient.VerifyUser(QRGlobals.agency.QRId, QRGlobals.User.EmailAddress, QRGlobals.User.Password))
                url = $"{url}?ssoTicket={QRFrontDoorClient.GenerateQRWebSSOToken(QRGlobals.agency.Agency_Id.ToString(), QRGlobals.User.AgencyUser_Id.ToString())}";

            // Passing the URL to Process.Start lets the shell open it in the default browser.
            Process.Start(url);
        }

        /// <summary>
        /// These items use OpenWebsite.Start rather than OpenCarrierSite.Start, with their own
        /// keys.
        /// </summary>
        private void mnuOpenWebsitePrinoNo_Click(object sender, EventArgs e) { OpenWebsite.Start("PrinoNo"); }
        private void mnuOpenWebsiteNowCerts_Click(object sender, EventArgs e) { OpenWebsite.Start("NowCerts"); }
    }
}
