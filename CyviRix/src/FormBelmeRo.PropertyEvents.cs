/*
 * Event handlers keep the form's property inputs in step with one another. Choosing a construction
 * type, form type or structure type reloads the option lists of related combo boxes, shows or
 * hides panels, and puts back earlier picks when the new list still offers them. CheckControl is
 * the shared validator: it paints a control Azure when its value passes and
 * QRGlobals.RequiredBackGroundColor when it does not, and handlers call it after changing a
 * control's list or text. Lead import verifies the user, fetches the lead, fills each tab from the
 * shared QRGlobals state, resets the change flag and saves objects to XML. Several handlers set
 * QRGlobals.LeadChanged or clear policy IDs on QRGlobals.ho, so edits here reach state shared with
 * the rest of the program.
 */
using AngleSharp.Html.Parser;
using Newtonsoft.Json;
using CyviRix.EllaNia;
using RestSharp;
using RestSharp.Authenticators;
using RestSharp.Extensions;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Web;
using System.Windows.Forms;

namespace CyviRix
{
    public partial class FormBelmeRo : Form
    {


        #region "Property Events"
        /// <summary>
        /// Branches on cboConstructionType.Text, not on the sender. The Masonry and Frame
        /// sub-combos are reset to Azure first, so only the mixed branch can leave them showing the
        /// required colour.
        /// </summary>
        private void cboMasonryFrame_SelectedIndexChanged(object sender, EventArgs e)
        {
            cboMasonryConstruction.BackColor = System.Drawing.Color.Azure;
            cboFrameConstruction.BackColor = System.Drawing.Color.Azure;
            // Captured before any branch rebinds cboConstruction.DataSource, because rebinding can
            // change the displayed text; the last lines put it back.
            string cboConstructionText = cboConstruction.Text;
            // Single-material types hide both sub-panels and blank their combos. The "AllowBlank"
            // flag makes CheckControl treat the empty value as valid, so the hidden combos stay
            // Azure.
            if (cboConstructionType.Text == "Masonry")
            {
                cboConstruction.DataSource = HO.GetConstructionOptions(cboConstructionType.Text);
                CF.DisableAndHideControl(pnlMasonryConstruction);
                CF.DisableAndHideControl(pnlFrameConstruction);
                cboMasonryConstruction.Text = "";
                cboFrameConstruction.Text = "";
                CheckControl(cboMasonryConstruction, "AllowBlank");
                CheckControl(cboFrameConstruction, "AllowBlank");
            }
            else if (cboConstructionType.Text == "Frame")
            {
                // For this one agency ID the frame list comes from the form field
                // constructionFrameListMA instead of from HO.
                if (QRGlobals.agency.QRId == "QR9818884463")
                    cboConstruction.DataSource = constructionFrameListMA;
                else
                    cboConstruction.DataSource = HO.GetConstructionOptions(cboConstructionType.Text);

                CF.DisableAndHideControl(pnlMasonryConstruction);
                CF.DisableAndHideControl(pnlFrameConstruction);
                cboMasonryConstruction.Text = "";
                cboFrameConstruction.Text = "";
                CheckControl(cboMasonryConstruction, "AllowBlank");
                CheckControl(cboFrameConstruction, "AllowBlank");
            }
            else if (cboConstructionType.Text == "Mixed Masonry-Frame")
            {
                // Mixed construction needs both sub-materials. Each sub-combo gets its own list,
                // and CheckControl runs without "AllowBlank", so the blanked combos show the
                // required colour until the user picks a value.
                cboConstruction.DataSource = HO.GetConstructionOptions(cboConstructionType.Text);

                if (QRGlobals.agency.QRId == "QR9818884463")
                    cboFrameConstruction.DataSource = constructionFrameListMA;
                else
                    cboFrameConstruction.DataSource = HO.GetConstructionOptions("Frame");
                cboMasonryConstruction.DataSource = HO.GetConstructionOptions("Masonry");
                CF.EnableAndShowControl(pnlMasonryConstruction);
                CF.EnableAndShowControl(pnlFrameConstruction);
                cboMasonryConstruction.Text = "";
                cboFrameConstruction.Text = "";
                CheckControl(cboMasonryConstruction);
                CheckControl(cboFrameConstruction);
            }
            else
            {
                // Any other type, blank included, reduces the list to one empty entry.
                // CheckControl then marks it required, since an empty text matches no item. The
                // early return skips the restore below, so the old construction text and the
                // predictor type stay cleared.
                cboConstruction.DataSource = new List<string>() { "" };
                cboConstruction.Text = "";
                CheckControl(cboConstruction);
                cboPredictorConstruction.Text = "";
                CF.DisableAndHideControl(pnlMasonryConstruction);
                CF.DisableAndHideControl(pnlFrameConstruction);
                CheckControl(cboMasonryConstruction, "AllowBlank");
                CheckControl(cboFrameConstruction, "AllowBlank");
                return;
            }
            // Restores the construction text saved before rebinding and mirrors the chosen type
            // into the predictor combo.
            cboConstruction.Text = cboConstructionText;
            cboPredictorConstruction.Text = cboConstructionType.Text;
        }

        /// <summary>
        /// When the mailing address is blank, the user is warned and the box is unchecked.
        /// </summary>
        private void chkPropertySameAsMailing_CheckedChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtMailingAddress.Text))
            {
                MessageBox.Show(this, "You need to enter the Mailing Address before checking this box.", "Mailing Address Blank");
                // The handler is detached while Checked is forced back to false. Otherwise that
                // change would re-enter this method and show the same warning a second time.
                chkPropertySameAsMailing.CheckedChanged -= new System.EventHandler(this.chkPropertySameAsMailing_CheckedChanged);
                chkPropertySameAsMailing.Checked = false;
                chkPropertySameAsMailing.CheckedChanged += new System.EventHandler(this.chkPropertySameAsMailing_CheckedChanged);
            }
            else if (chkPropertySameAsMailing.Checked)
            {
                // A one-time copy of all six mailing fields; later edits to the mailing fields are
                // not mirrored by this handler.
                txtPropertyAddress.Text = txtMailingAddress.Text;
                txtPropertyAddress2.Text = txtMailingAddress2.Text;
                txtPropertyCity.Text = txtMailingCity.Text;
                cboPropertyState.Text = cboMailingState.Text;
                txtPropertyZip.Text = txtMailingZip.Text;
                cboPropertyCounty.Text = cboMailingCounty.Text;
            }
        }

        private void UpdateQuickView()
        {
            lblPeakFormType.Text = "Form Type: " + cboFormType.Text;
            // Trim removes only outer spaces. With first name "Ann" and a blank last name the
            // label reads "Name: Ann", with no trailing space.
            lblPeakName.Text = ("Name: " + txtNameFirst.Text + " " + txtNameLast.Text).Trim();
            lblPeakAddress.Text = "Property Address: " + txtPropertyAddress.Text;
            lblPeakZipCode.Text = "Property Zip: " + txtPropertyZip.Text;
            lblPeakCounty.Text = "Property County: " + cboPropertyCounty.Text;
            lblPeakYearBuilt.Text = "Year Built: " + txtYearBuilt.Text;
            lblPeakCoverageA.Text = "Coverage A: " + txtCoverageA.Text;
            lblPeakAssignedTo.Text = "Assigned To: " + cboAssigned.Text;
            lblPeakLeadSource.Text = "Lead Source: " + cboLeadType.Text;
            lblQuickViewEmail.Text = "Email: " + txtEmailAddress.Text;
            lblQuickViewPhoneNumber.Text = "Phone: " + txtPhoneNumber.Text;
        }

        /// <summary>
        /// The base URL ends in "?", so the first parameter is appended directly and any later one
        /// needs "&amp;".
        /// </summary>
        private void btnOpenLeadQRWeb_Click(object sender, EventArgs e)
        {
            string location = "https://web.agencyportal.example/qr-login.php?";
            // The null-conditional makes the ToString result null when there is no client, so the
            // lead location is added only for a loaded client with a positive Id.
            if (!string.IsNullOrWhiteSpace(QRGlobals.client?.Id.ToString()) && QRGlobals.client.Id > 0)
                location += "location=" + WebUtility.UrlEncode($"/qr-lead.php?Lead={QRGlobals.client.Id}");
            // The && chain stops before VerifyUser when the agency or the user is null, so those
            // cases count as unverified without a remote call.
            bool IsWebVerified = !string.IsNullOrWhiteSpace(QRGlobals.agency?.Agency_Id.ToString()) && !string.IsNullOrWhiteSpace(QRGlobals.User?.AgencyUser_Id.ToString()) && QRFrontDoorClient.VerifyUser(QRGlobals.agency.QRId, QRGlobals.User.EmailAddress, QRGlobals.User.Password);

            if (IsWebVerified)
            {
                // The "&" is added only when location= was already appended. With no lead the URL
                // becomes "...?ssoTicket=...". With lead 42 it becomes
                // "...?location=%2Fqr-lead.php%3FLead%3D42&ssoTicket=...", because UrlEncode
                // escapes "/", "?" and "=".
                if (!location.EndsWith("?"))
                    location += "&";
                location += "ssoTicket=" + QRFrontDoorClient.GenerateQRWebSSOToken(QRGlobals.agency.Agency_Id.ToString(), QRGlobals.User.AgencyUser_Id.ToString());
            }
            // An unverified user still gets the page opened, just without the SSO ticket.
            Process.Start(location);
        }

        /// <summary>
        /// The whole import is gated on VerifyUser. On failure the method returns with no message
        /// and leaves the form unchanged.
        /// </summary>
        private void ImportLeadFromAgencyDatabase(int LeadId)
        {
            if (QRFrontDoorClient.VerifyUser(QRGlobals.agency.QRId, QRGlobals.User.EmailAddress, QRGlobals.User.Password))
            {
                // The return value of GetLead is not used; every step after it reads the lead from
                // QRGlobals.
                QRFrontDoorClient.GetLead(LeadId);
                PopulateFormWithClientInfo(QRGlobals.client);
                PopulateFormWithPropertyInfo(QRGlobals.ho);
                PopulateFormWithUnderwritingInfo(QRGlobals.ho?.underwriting);
                FillRCEData();
                // Guarantees a non-null list from here on, whatever FillRCEData left.
                if (QRGlobals.PropertyRCEList == null)
                    QRGlobals.PropertyRCEList = new List<PropertyRCE>();
                PopulatePropertyQuotes("");

                PopulateFormWithAutoPolicyInfo(QRGlobals.autoPolicy);
                PopulateDriverDataGridView();
                // The driver list box is rebuilt from QRGlobals.DriversList as "Id - First Last",
                // for example "7 - Ann Lee".
                lstDrivers.Items.Clear();
                for (int i = 0; i < QRGlobals.DriversList.Count; i++)
                    lstDrivers.Items.Add(QRGlobals.DriversList[i].Id.ToString() + " - " + QRGlobals.DriversList[i].NameFirst + " " + QRGlobals.DriversList[i].NameLast);
                PopulateAutosDataGridView();
                PopulateAutoQuotes("");

                PopulateFormWithFloodInfo(QRGlobals.flood);
                PopulateFloodQuotes("");
                // A lead with no property state falls back to the agency's state.
                if (cboPropertyState.Text == "")
                    cboPropertyState.Text = QRGlobals.agency.State;

                // Cleared after the populate steps because filling controls fires TextChanged
                // handlers that set LeadChanged to true (txtYearBuilt_TextChanged, for example). A
                // freshly loaded lead should not look edited.
                QRGlobals.LeadChanged = false;


                ProcessMailingAddress();
                cboPropertyCounty.Text = QRGlobals.ho.County;
                // Records a Viewed audit entry for this lead, with the user, agency, public IP and
                // machine name.
                QRFrontDoorClient.AddAudit(new Audit
                {
                    BeforeChange = string.Empty,
                    AfterChange = string.Empty,
                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                    Agency_Id = QRGlobals.agency.Agency_Id,
                    AuditAction = AuditAction.Viewed,
                    IPAddress = QRFrontDoorClient.GetPublicIP(),
                    MachineName = QRGlobals.PCName,
                    QRMaster = QRGlobals.IsQRMaster,
                    ResourceType = "Lead",
                    ResourceIdentifier = LeadId.ToString()
                });
                // Runs last, after the audit, so the saved objects reflect the fully loaded lead.
                SerializerClass.SaveObjectsToXML();
            }
        }

        /// <summary>
        /// The args flags read here are "AllowBlank", "Optional", "Zip", "Year", "PhoneNumber" and
        /// "NumbersOnly". Objects that are neither a ComboBox nor a TextBox are left untouched.
        /// </summary>
        private void CheckControl(Object Obj, params string[] args)
        {
            if (Obj is ComboBox comboBox)
            {
                // A combo starts in the required colour and becomes Azure only through one of the
                // passing cases below.
                comboBox.BackColor = QRGlobals.RequiredBackGroundColor;
                if (comboBox.Text == "" && (args.Contains("AllowBlank") || args.Contains("Optional")))
                {
                    comboBox.BackColor = System.Drawing.Color.Azure;
                    return;
                }
                // A non-empty value is accepted when the combo has no items, so free text passes
                // when there is no list to check it against.
                if (!string.IsNullOrEmpty(comboBox.Text) && comboBox.Items.Count == 0)
                {
                    comboBox.BackColor = System.Drawing.Color.Azure;
                    return;
                }
                // Otherwise the text must equal an item's ToString exactly, case included. With
                // items "Frame" and "Masonry", the text "frame" stays in the required colour.
                for (int i = 0; i < comboBox.Items.Count; i++)
                {
                    if (comboBox.Text == comboBox.Items[i].ToString() && !string.IsNullOrEmpty(comboBox.Text))
                    {
                        comboBox.BackColor = System.Drawing.Color.Azure;
                        break;
                    }
                }
            }
            else if (Obj is TextBox textBox)
            {
                // A zip passes only when the digit count from CF.GetNumbersOnly and the raw length
                // are both 5. "33101" passes; "33101-1234" fails.
                if (args.Contains("Zip"))
                {
                    if (CF.GetNumbersOnly(textBox.Text).Length == 5 && textBox.Text.Length == 5)
                        textBox.BackColor = System.Drawing.Color.Azure;
                    else
                        textBox.BackColor = QRGlobals.RequiredBackGroundColor;
                }
                else if (args.Contains("Year"))
                {
                    // A year passes at four digits or when blank. The final blank rule below still
                    // overrides the blank case, so CheckControl(txtYearBuilt, "Year") on an empty
                    // box ends in the required colour.
                    if (CF.GetNumbersOnly(textBox.Text).Length == 4 && textBox.Text.Length == 4)
                        textBox.BackColor = System.Drawing.Color.Azure;
                    else if (string.IsNullOrWhiteSpace(textBox.Text))
                        textBox.BackColor = System.Drawing.Color.Azure;
                    else
                        textBox.BackColor = QRGlobals.RequiredBackGroundColor;
                }
                else
                {
                    textBox.BackColor = System.Drawing.Color.Azure;
                }
                // The phone block changes only the text, never the colour. A box with 10 digits,
                // such as "555.123.4567", is rewritten through CF.FormatPhoneNumber; more than 10
                // digits brings up a warning.
                if (args.Contains("PhoneNumber"))
                {
                    string NumbersOnly = "";
                    foreach (char c in textBox.Text)
                        if (char.IsDigit(c)) NumbersOnly += c;
                    if (!string.IsNullOrEmpty(textBox.Text) && textBox.Text.Substring(0, 1) == "1")
                        textBox.Text = textBox.Text.Substring(1);
                    if (NumbersOnly.Length == 10)
                        textBox.Text = CF.FormatPhoneNumber(NumbersOnly);
                    else if (CF.GetNumbersOnly(NumbersOnly).Length > 10)
                        MessageBox.Show(this, "The phone number should not be more than 10 digits.\r\nPlease verify and update the phone number.", "Phone Number Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // Applied after the Zip/Year/default colouring, so "NumbersOnly" sets the final
                // colour from CF.IsInteger alone.
                if (args.Contains("NumbersOnly"))
                    textBox.BackColor = CF.IsInteger(textBox.Text) ? System.Drawing.Color.Azure : QRGlobals.RequiredBackGroundColor;

                // Runs last, so a blank box without "AllowBlank" or "Optional" is always shown as
                // required, whatever the earlier branches set.
                if (string.IsNullOrEmpty(textBox.Text) && !args.Contains("AllowBlank") && !args.Contains("Optional"))
                    textBox.BackColor = QRGlobals.RequiredBackGroundColor;
            }
        }

        /// <summary>
        /// The six combo values are saved first because their lists are rebound below. Defaults for
        /// every form type are applied next: Cov E/F labels, the E list, panel B, the purchase
        /// panels and the roof-loss panel hidden. The switch then changes only what differs per
        /// form, and a form text not listed, blank included, keeps the defaults.
        /// </summary>
        private void cboFormType_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            string structureType = cboStructureType.Text;
            string numStories = cboStories.Text;
            string CoverageE = cboCoverageE.Text;
            string UsageType = cboUsageType.Text;
            string HurricaneDed = cboHurricaneDeductible.Text;
            string allOtherPerils = cboAllOtherPerils.Text;
            chkRCE.Enabled = true;
            chkRunCarriersRCEQuoteBot.Enabled = true;
            lblCoverageE.Text = "Cov E (Pers Liab)";
            lblCoverageF.Text = "Cov F (Medical)";
            // Loss assessment is optional by default; the HO-6 case re-checks it without
            // "Optional", so a blank value there shows as required.
            CheckControl(cboLossAssessment, "Optional");
            cboCoverageE.DataSource = HO.GetCoverageEOptions();
            CF.EnableAndShowControl(pnlCoverageB);
            // Cov C is reset to Azure. HO-4 and HO-6 re-check it with no flags, so a blank Cov C
            // is required only for those forms.
            txtCoverageC.BackColor = System.Drawing.Color.Azure;
            CF.EnableAndShowControl(cboCoverageCPercent);
            cboHurricaneDeductible.DataSource = HO.GetHurricaneDeductibleOptions(HO.GetFormTypeAbbreviation(cboFormType.Text));
            cboAllOtherPerils.DataSource = HO.GetAllOtherPerilsDeductibleOptions(cboPropertyState.Text);
            cboStructureType.DataSource = HO.GetStructureTypeOptions(HO.GetFormTypeAbbreviation(cboFormType.Text));
            cboUsageType.DataSource = HO.GetUsageTypeOptions(HO.GetFormTypeAbbreviation(cboFormType.Text));
            CF.EnableAndShowControl(pnlPropertyNewPurchase);
            CF.EnableAndShowControl(pnlPropertyPurchaseDate);
            CF.EnableAndShowControl(pnlPurchasePrice);
            CF.DisableAndHideControl(pnlRoofLossSettlement);
            switch (cboFormType.Text)
            {
                case "HO-3: Home Owners Policy":
                    CF.EnableAndShowControl(pnlRoofLossSettlement);
                    CF.DisableAndHideControl(btnEditMobileHomeDetails);
                    break;
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                    // Renters policies cannot use either RCE option, so both boxes are unchecked
                    // and disabled. The next form change enables them again through the defaults
                    // above.
                    chkRCE.Checked = false;
                    chkRCE.Enabled = false;
                    chkRunCarriersRCEQuoteBot.Checked = false;
                    chkRunCarriersRCEQuoteBot.Enabled = false;
                    txtCoverageA.BackColor = System.Drawing.Color.Azure;
                    CF.DisableAndHideControl(pnlCoverageB);
                    CheckControl(txtCoverageC);
                    CF.DisableAndHideControl(cboCoverageCPercent);
                    CF.DisableAndHideControl(pnlPropertyNewPurchase);
                    CF.DisableAndHideControl(pnlPropertyPurchaseDate);
                    CF.DisableAndHideControl(pnlPurchasePrice);
                    CF.DisableAndHideControl(btnEditMobileHomeDetails);
                    break;
                case "HO-5: Comprehensive Home Owners Policy":
                    CF.EnableAndShowControl(pnlRoofLossSettlement);
                    CF.DisableAndHideControl(btnEditMobileHomeDetails);
                    break;
                case "HO-6: Condo Owners Policy":
                    CF.DisableAndHideControl(pnlCoverageB);
                    CheckControl(txtCoverageC);
                    CF.DisableAndHideControl(cboCoverageCPercent);
                    CheckControl(cboLossAssessment);
                    CF.DisableAndHideControl(btnEditMobileHomeDetails);
                    break;
                case "HO-8: Actual Cash Value":
                    CF.DisableAndHideControl(btnEditMobileHomeDetails);
                    break;
                case "DP-1: Dwelling Fire (Basic)":
                    // Dwelling-fire and mobile-dwelling forms relabel the liability and medical
                    // fields as Cov L/M and swap in the Cov L option list.
                    lblCoverageE.Text = "Cov L (Pers Liab)";
                    lblCoverageF.Text = "Cov M (Medical)";
                    cboCoverageE.DataSource = HO.GetCoverageLOptions();
                    CF.DisableAndHideControl(btnEditMobileHomeDetails);
                    break;
                case "DP-3 Dwelling Fire/Renters":
                    lblCoverageE.Text = "Cov L (Pers Liab)";
                    lblCoverageF.Text = "Cov M (Medical)";
                    cboCoverageE.DataSource = HO.GetCoverageLOptions();
                    CF.EnableAndShowControl(pnlRoofLossSettlement);
                    CF.DisableAndHideControl(btnEditMobileHomeDetails);
                    break;
                case "MDP: Mobile Home Dwelling Fire/Renters":
                    lblCoverageE.Text = "Cov L (Pers Liab)";
                    lblCoverageF.Text = "Cov M (Medical)";
                    cboCoverageE.DataSource = HO.GetCoverageLOptions();
                    break;
                case "MHO: Mobile Home Owners Policy":
                    break;
            }

            // Each dependent coverage is recomputed from Cov A only when its percent combo is
            // enabled, non-blank and not "Custom". The Enabled check skips any percent combo that
            // is disabled at this point.
            if (cboCoverageBPercent.Enabled && !string.IsNullOrEmpty(cboCoverageBPercent.Text) && cboCoverageBPercent.Text != "Custom")
                txtCoverageB.Text = CF.GetCoverageBFromPercent(txtCoverageA.Text, cboCoverageBPercent.Text);
            if (cboCoverageCPercent.Enabled && !string.IsNullOrEmpty(cboCoverageCPercent.Text) && cboCoverageCPercent.Text != "Custom")
                txtCoverageC.Text = CF.GetCoverageCByPercent(txtCoverageA.Text, cboCoverageCPercent.Text);
            if (cboCoverageDPercent.Enabled && !string.IsNullOrEmpty(cboCoverageDPercent.Text) && cboCoverageDPercent.Text != "Custom")
                txtCoverageD.Text = CF.GetCoverageDFromPercent(txtCoverageA.Text, cboCoverageDPercent.Text);
            // Each saved value is restored only if it changed and the new list still contains it.
            // Switching from HO-3 to HO-6 keeps "Condo" when the HO-6 structure list offers it;
            // otherwise the rebound default stays. The casts assume each DataSource is a
            // List<string>.
            if (cboStructureType.Text != structureType && ((List<string>)cboStructureType.DataSource).Contains(structureType)) cboStructureType.Text = structureType;
            if (cboStories.Text != numStories && ((List<string>)cboStories.DataSource).Contains(numStories)) cboStories.Text = numStories;
            if (cboCoverageE.Text != CoverageE && ((List<string>)cboCoverageE.DataSource).Contains(CoverageE)) cboCoverageE.Text = CoverageE;
            if (cboUsageType.Text != UsageType && ((List<string>)cboUsageType.DataSource).Contains(UsageType)) cboUsageType.Text = UsageType;
            if (cboHurricaneDeductible.Text != HurricaneDed && ((List<string>)cboHurricaneDeductible.DataSource).Contains(HurricaneDed)) cboHurricaneDeductible.Text = HurricaneDed;
            if (cboAllOtherPerils.Text != allOtherPerils && ((List<string>)cboAllOtherPerils.DataSource).Contains(allOtherPerils)) cboAllOtherPerils.Text = allOtherPerils;

            // The quick-view label shows the form abbreviation, or just "Form Type:" when no form
            // is chosen.
            if (string.IsNullOrWhiteSpace(cboFormType.Text))
                lblQuickViewFormType.Text = "Form Type:";
            else
                lblQuickViewFormType.Text = "Form Type: " + HO.GetFormTypeAbbreviation(cboFormType.Text);

            cboPredictorFormType.Text = cboFormType.Text;
            // The carrier site list is filtered only for a non-blank form, and "show all carriers"
            // is turned off either way.
            if (!string.IsNullOrWhiteSpace(cboFormType.Text)) FilterPropertySitesList();
            chkShowAllCarriers.Checked = false;

            // Moving to a form type other than the one stored on QRGlobals.ho clears both stored
            // policy IDs. The address Leave handler applies the same rule.
            if (!string.IsNullOrEmpty(cboFormType.Text) && (QRGlobals.ho != null && cboFormType.Text != QRGlobals.ho.FormType))
            {
                QRGlobals.ho.FlPenWSPolicyId = "";
                QRGlobals.ho.EdisonPolicyId = "";
            }
            if (btnApplyDefaultsCoverages.Visible)
                ApplyDefaultsFlash(3);
        }

        /// <summary>
        /// Blocks the UI thread for the whole loop. Refresh forces each repaint immediately, since
        /// messages are not pumped between the waits. Each flash runs two CF.WaitUsingTicks(0.2)
        /// calls.
        /// </summary>
        private void ApplyDefaultsFlash(int numberOfFlashes)
        {
            btnApplyDefaultsCoverages.BackColor = System.Drawing.Color.Red;
            btnApplyDefaultsCoverages.ForeColor = System.Drawing.Color.Black;
            System.Drawing.Image originalImage = btnApplyDefaultsCoverages.BackgroundImage;

            for (int i = 0; i < numberOfFlashes; i++)
            {
                btnApplyDefaultsCoverages.BackgroundImage = null;
                btnApplyDefaultsCoverages.Text = "CLICK ME";
                btnApplyDefaultsCoverages.Refresh();
                CF.WaitUsingTicks(0.2);
                btnApplyDefaultsCoverages.BackgroundImage = originalImage;
                btnApplyDefaultsCoverages.Text = "Apply Defaults";
                btnApplyDefaultsCoverages.Refresh();
                CF.WaitUsingTicks(0.2);
            }
            // Only the image and text are restored; the red background and black text set above
            // stay on the button.
            btnApplyDefaultsCoverages.BackgroundImage = originalImage;
            btnApplyDefaultsCoverages.Text = "Apply Defaults";
        }


        private void txtPropertyAddress_Leave(object sender, EventArgs e)
        {
            // The ToUpper compare ignores case. If either the box or the stored address is blank,
            // nothing is cleared.
            if (!string.IsNullOrEmpty(txtPropertyAddress.Text) && !string.IsNullOrEmpty(QRGlobals.ho?.Address) &&
                txtPropertyAddress.Text.ToUpper() != QRGlobals.ho.Address.ToUpper())
            {
                QRGlobals.ho.FlPenWSPolicyId = "";
                QRGlobals.ho.EdisonPolicyId = "";
            }
        }

        /// <summary>
        /// Marks the lead as changed and validates the year. The dependent updates below run only
        /// when the text is numeric and exactly four characters long.
        /// </summary>
        private void txtYearBuilt_TextChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            CheckControl(txtYearBuilt, "Year");
            if (CF.IsNumeric(txtYearBuilt.Text) && txtYearBuilt.Text.Length == 4)
            {
                txtPredictorYearBuilt.Text = txtYearBuilt.Text;
                // For a house under 15 years old by CF.GetYearsDifferenceFromYear, a blank roof
                // update year defaults to the year built. A roof year already entered is kept.
                if (CF.GetYearsDifferenceFromYear(txtYearBuilt.Text) < 15)
                {
                    if (string.IsNullOrWhiteSpace(txtRoofUpdateYear.Text))
                        txtRoofUpdateYear.Text = txtYearBuilt.Text;
                }
                // The law/ordinance default is applied only when the combo is blank, so a user's
                // choice is never overwritten. Each agency-user default is looked up by field name
                // and is null when absent.
                if (string.IsNullOrWhiteSpace(cboAdditionalLaw.Text))
                {
                    string AdditionalLawOrdinance = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "AdditionalLawOrdinance")?.DefaultValue;
                    string OrdinanceAndLawBuiltAfterYear = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "OrdinanceAndLawBuiltAfterYear")?.DefaultValue;
                    string OrdinanceAndLawBuiltAfterAmount = QRGlobals.AgencyUserDefaults.FirstOrDefault(x => x.Field.Name == "OrdinanceAndLawBuiltAfterAmount")?.DefaultValue;

                    // The built-after amount wins when the threshold is a four-digit number and
                    // the year built is strictly greater. With threshold "2001", amount A and
                    // general default B, a house built in 2005 gets A. One built in 2001 fails the
                    // comparison and falls through to B.
                    if (!string.IsNullOrWhiteSpace(OrdinanceAndLawBuiltAfterAmount) && !string.IsNullOrWhiteSpace(OrdinanceAndLawBuiltAfterYear))
                    {
                        if (CF.IsNumeric(OrdinanceAndLawBuiltAfterYear) && OrdinanceAndLawBuiltAfterYear.Length == 4 && CF.ConvertStringToDouble(txtYearBuilt.Text) > CF.ConvertStringToDouble(OrdinanceAndLawBuiltAfterYear))
                        {
                            cboAdditionalLaw.Text = OrdinanceAndLawBuiltAfterAmount;
                        }
                    }
                    if (string.IsNullOrWhiteSpace(cboAdditionalLaw.Text) && !string.IsNullOrWhiteSpace(AdditionalLawOrdinance)) cboAdditionalLaw.Text = AdditionalLawOrdinance;
                }
                // The update-year boxes are re-checked because their validation can depend on the
                // new year built.
                CheckUpdateYear_TextChanged(txtRoofUpdateYear);
                CheckUpdateYear_TextChanged(txtHeatingUpdateYear);
                CheckUpdateYear_TextChanged(txtPlumbingUpdateYear);
                CheckUpdateYear_TextChanged(txtElectricalYear);
                CheckUpdateYear_TextChanged(txtWaterHeaterYear);
            }
            else
            {
                // An incomplete or non-numeric year clears the predictor copy instead of passing a
                // partial value along.
                txtPredictorYearBuilt.Text = "";
            }

        }
        /// <summary>
        /// Only a blank box not already in the required colour is painted. A year difference of 20
        /// or more gives Gold (40 and up is also Gold), and under 20 gives Azure. An invalid year
        /// built leaves the colour unchanged.
        /// </summary>
        private void HighlightUpdateBoxAccordingToYearBuilt(System.Windows.Forms.TextBox textBox)
        {
            if (string.IsNullOrWhiteSpace(textBox.Text) && textBox.BackColor != QRGlobals.RequiredBackGroundColor)
            {
                if (CF.IsNumeric(txtYearBuilt.Text) && txtYearBuilt.Text.Length == 4)
                {
                    var yearDiff = CF.GetYearsDifferenceFromYear(txtYearBuilt.Text);
                    if (yearDiff >= 40) textBox.BackColor = System.Drawing.Color.Gold;
                    else if (yearDiff >= 20) textBox.BackColor = System.Drawing.Color.Gold;
                    else textBox.BackColor = System.Drawing.Color.Azure;
                }
            }
        }
        /// <summary>
        /// Validates the roof year through the shared update-year checks, passing "Roof Year" as
        /// the label for the Leave check.
        /// </summary>
        private void txtRoofUpdateYear_TextChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            CheckUpdateYear_TextChanged(txtRoofUpdateYear);
            CheckUpdateYear_Leave(txtRoofUpdateYear, "Roof Year");
            if (CF.IsNumeric(txtRoofUpdateYear.Text) && txtRoofUpdateYear.Text.Length == 4)
            {
                // Roof covering is inferred only for forms whose text contains "HO-3" and only
                // when the covering is blank. Years after 2001 map to "Meets FBC 2001". 1995 to
                // 2001 maps to "Meets FBC 1994" only in "Broward" or "Miami-dade", matched
                // case-sensitively. So 2001 in Broward gives 1994, and 2001 elsewhere gives
                // "Non-FBC".
                if (cboFormType.Text.Contains("HO-3") && string.IsNullOrWhiteSpace(cboRoofCovering.Text))
                {
                    if (CF.ConvertStringToDouble(txtRoofUpdateYear.Text) > 2001) cboRoofCovering.Text = "Meets FBC 2001";
                    else if (CF.ConvertStringToDouble(txtRoofUpdateYear.Text) > 1994 && (cboPropertyCounty.Text == "Broward" || cboPropertyCounty.Text == "Miami-dade")) cboRoofCovering.Text = "Meets FBC 1994";
                    else cboRoofCovering.Text = "Non-FBC";
                }

            }
        }

        /// <summary>
        /// Marks the lead as changed, validates the structure type and resets the stories label,
        /// which the Condo and Apartment cases change.
        /// </summary>
        private void cboStructureType_TextChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            CheckControl(cboStructureType);
            lblStories.Text = "Stories";
            if (!string.IsNullOrEmpty(cboStructureType.Text))
            {

                // Saved because each case rebinds cboStories.DataSource. The saved text is written
                // back after the switch, even if the new list lacks it.
                string numStories = cboStories.Text;
                switch (cboStructureType.Text)
                {
                    case "Single Family":
                        // A blank or whitespace-only families value defaults to "1".
                        if (cboFamilies.Text == "" || !string.IsNullOrEmpty(cboFamilies.Text) && cboFamilies.Text.Trim() == "") cboFamilies.Text = "1";
                        cboUnitsInFirewall.BackColor = System.Drawing.Color.Azure;
                        CF.DisableAndHideControl(pnlUnitsInBuilding);
                        cboStories.DataSource = HO.GetStoriesOptions(false);
                        CF.DisableAndHideControl(pnlFloor);
                        break;
                    case "Townhouse (End Unit)":
                    case "Townhouse (Center Unit)":
                    case "Rowhouse(End Unit)":
                    case "Rowhouse(Center Unit)":
                        // Attached units need a units-in-firewall value, so that combo is checked
                        // with no flags and its panel is shown. The other types set it to Azure
                        // and, except Condo and Apartment, hide the panel.
                        CheckControl(cboUnitsInFirewall);
                        CF.EnableAndShowControl(pnlUnitsInBuilding);
                        cboStories.DataSource = HO.GetStoriesOptions(false);
                        CF.DisableAndHideControl(pnlFloor);
                        break;
                    case "Duplex":
                        cboUnitsInFirewall.BackColor = System.Drawing.Color.Azure;
                        CF.DisableAndHideControl(pnlUnitsInBuilding);
                        cboStories.DataSource = HO.GetStoriesOptions(false);
                        CF.DisableAndHideControl(pnlFloor);
                        break;
                    case "Triplex":
                        cboUnitsInFirewall.BackColor = System.Drawing.Color.Azure;
                        CF.DisableAndHideControl(pnlUnitsInBuilding);
                        cboStories.DataSource = HO.GetStoriesOptions(false);
                        CF.DisableAndHideControl(pnlFloor);
                        break;
                    case "Condo":
                        // Passing true to GetStoriesOptions selects the building-stories list used
                        // for Condo and Apartment, which also show the floor panel.
                        cboStories.DataSource = HO.GetStoriesOptions(true);
                        lblStories.Text = "Stories (Bldg)";
                        CF.EnableAndShowControl(pnlFloor);
                        CF.EnableAndShowControl(pnlUnitsInBuilding);
                        cboUnitsInFirewall.BackColor = System.Drawing.Color.Azure;
                        break;
                    case "Apartment":
                        cboStories.DataSource = HO.GetStoriesOptions(true);
                        lblStories.Text = "Stories (Bldg)";
                        CF.EnableAndShowControl(pnlFloor);
                        CF.EnableAndShowControl(pnlUnitsInBuilding);
                        cboUnitsInFirewall.BackColor = System.Drawing.Color.Azure;
                        break;
                    case "Mobile Home":
                        CF.EnableAndShowControl(btnEditMobileHomeDetails);
                        // A mobile home on a non-mobile form is steered to MHO, or to MDP when
                        // usage is "Rental". A blank form type is set silently; any other form
                        // type is changed only if the user answers Yes.
                        if (cboFormType.Text != "MHO: Mobile Home Owners Policy" && cboFormType.Text != "MDP: Mobile Home Dwelling Fire/Renters")
                        {
                            string temp = "MHO: Mobile Home Owners Policy";
                            if (cboUsageType.Text == "Rental")
                                temp = "MDP: Mobile Home Dwelling Fire/Renters";
                            if (string.IsNullOrEmpty(cboFormType.Text))
                            {
                                cboFormType.Text = temp;
                            }
                            else
                            {
                                if (cboFormType.Text != temp)
                                {
                                    DialogResult Result = MessageBox.Show(this, "We added new Policy Types for Mobile Home Owners and Rentals.\r\nDo you want to use the Mobile Home Policy Type?", "Mobile Home Policy Type", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                    if (Result == DialogResult.Yes)
                                    {
                                        cboFormType.Text = temp;
                                    }
                                }
                            }
                        }
                        cboUnitsInFirewall.BackColor = System.Drawing.Color.Azure;
                        CF.DisableAndHideControl(pnlUnitsInBuilding);
                        cboStories.DataSource = HO.GetStoriesOptions(false);
                        CF.DisableAndHideControl(pnlFloor);
                        break;
                }
                cboStories.Text = numStories;
            }

            // Any non-blank structure type other than Single Family gets pool type "None" when the
            // pool type is blank.
            if (!string.IsNullOrEmpty(cboStructureType.Text) && cboStructureType.Text != "Single Family"
                    && string.IsNullOrEmpty(cboPoolType.Text)) cboPoolType.Text = "None";
        }


        #endregion
    }
}
