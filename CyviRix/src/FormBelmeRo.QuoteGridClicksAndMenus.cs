/*
 * Handles clicks on the quote-history grids, menus and co-applicant fields of the main client
 * form. Most handlers read and write the shared QRGlobals state (client, property, auto policy,
 * drivers, autos, agency) and call QRFrontDoorClient for stored data, so a client should be loaded
 * or saved first. The grid click handlers fetch the clicked quote by the id in its id cell, then
 * act on the column index: show carrier messages, open a quote document, edit the quote, or open
 * the carrier site. The font buttons resize all three quote grids together, reload them and save
 * the new size to the options file.
 */
using AngleSharp;
using AngleSharp.Html.Dom;
using AngleSharp.Io;
using AngleSharp.Media;
using AngleSharp.Text;
using DocumentFormat.OpenXml.VariantTypes;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using CyviRix.Automation;
using CyviRix.FindAndReplaceTool;
using CyviRix.EllaNia;
using RestSharp;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Mail;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Contexts;
using System.Security.Policy;
using System.Web;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace CyviRix
{
    // This class contains all primary FormBelmeRo functions
    public partial class FormBelmeRo : Form
    {
        /// <summary>
        /// Exports the current lead as carrier dynamic-quote JSON for the Home line of business,
        /// after saving the client and asking the user for a file path.
        /// </summary>
        private void mnuRichardsMagicTestButton_Click(object sender, EventArgs e)
        {
            // Pauses in the debugger only when one is attached; a normal run goes straight on.
            if (Debugger.IsAttached)
                Debugger.Break();

            // The export runs only when SaveClient reports success, so the ids used in the lookups
            // below belong to a saved lead.
            if (SaveClient())
            {
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.InitialDirectory = QRGlobals.ExportFolder;
                    // Suggests a name built from the client's first name, last name and id, for
                    // example "Ann Lee 4521".
                    dialog.FileName = $"{QRGlobals.client.NameFirst} {QRGlobals.client.NameLast} {QRGlobals.client.Id}";
                    dialog.Filter = "JSON|*.json";

                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // Combines the in-memory globals with fresh service lookups for the mobile
                        // home details, previous address, property claims and replacement cost
                        // estimates, all keyed by the current agency, client or property id.
                        QRLead lead = new QRLead
                        {
                            Client = QRGlobals.client,
                            HO = QRGlobals.ho,
                            MobileHome = CyviRix.EllaNia.QRFrontDoorClient.GetMobileHomeDetails(QRGlobals.agency.DatabaseName, QRGlobals.client.Id.ToString()),
                            AutoPolicy = QRGlobals.autoPolicy,
                            Drivers = QRGlobals.DriversList,
                            Autos = QRGlobals.AutosList,
                            Flood = QRGlobals.flood,
                            PreviousAddress = CyviRix.EllaNia.QRFrontDoorClient.GetPreviousAddress(QRGlobals.client.Id.ToString(), ""),
                            Claims = CyviRix.EllaNia.QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, QRGlobals.client.Id),
                            PropertyQuotes = QRGlobals.PropertyQuoteList,
                            FloodQuotes = QRGlobals.FloodQuoteList,
                            AutoQuotes = QRGlobals.AutoQuoteList,
                            RCEs = CyviRix.EllaNia.QRFrontDoorClient.GetPropertyRCEs(QRGlobals.agency.DatabaseName, QRGlobals.ho.Id)
                        };
                        
                        // Violations are not part of the in-memory driver list, so each driver's
                        // violations are fetched by driver id before serialising.
                        foreach (Driver driver in lead.Drivers)
                        {
                            driver.DriverViolationsList = CyviRix.EllaNia.QRFrontDoorClient.GetDriverViolations(QRGlobals.agency.DatabaseName, driver.Id);
                        }

                        string dynamicQuoteData = lead.ToCarrierDynamicQuoteJson(LineOfBusiness.Home);

                        // FileName holds the full path the user picked, and any file already there
                        // is overwritten.
                        File.WriteAllText(dialog.FileName, dynamicQuoteData);
                    }
                }
            }
        }

        /// <summary>
        /// Selects every carrier that has an API site for Auto in the garage state, once at least
        /// one driver and one vehicle exist.
        /// </summary>
        private void btnAddVIPCarriersAuto_Click(object sender, EventArgs e)
        {
            if (QRGlobals.DriversList.Count == 0)
                MessageBox.Show(@"You must enter at least 1 driver to quote auto", "Drivers");
            else if (QRGlobals.AutosList.Count == 0)
                MessageBox.Show(@"You must enter at least 1 vehicle to quote auto", "Vehicles");
            else
            {
                // Clears earlier selections so only the carriers found now end up selected.
                lstSelectedSitesAuto.Items.Clear();
                ClearAutoSites();
                // The returned site names are compared with each checklist item's text, so a name
                // must match exactly to be checked.
                List<String> VIPCarriersToCheck = CyviRix.EllaNia.QRFrontDoorClient.GetAPISitesByFormTypeAndState("Auto", cboAutoPolicyGarageState.Text);
                if (VIPCarriersToCheck.Count > 0)
                {
                    // Saves first only when the lead has unsaved edits.
                    if (QRGlobals.LeadChanged)
                    {
                        SaveClient();
                    }
                    // Both flags are cleared before the loop so a value left over from an earlier
                    // run cannot block the selection.
                    pinkClient = false;
                    pinkAutoPolicy = false;
                    for (Int32 i = 0; i < clbAutoAvailableCarriers.Items.Count; i++)
                    {
                        // If either flag becomes true while items are being checked, no further
                        // items are checked in this run.
                        if (pinkAutoPolicy == false && pinkClient == false)
                        {
                            if (VIPCarriersToCheck.Contains(clbAutoAvailableCarriers.Items[i].ToString()))
                            {
                                clbAutoAvailableCarriers.SetItemCheckState(i, CheckState.Checked);
                                // Lets the form process pending messages after each check, so the
                                // check's side effects happen before the next item.
                                Application.DoEvents();
                            }
                        }
                    }
                }
                else
                {
                    // An empty list leaves every carrier unchecked and only shows this error.
                    MessageBox.Show(this, $"No VIP Carriers are available for Auto in {cboAutoPolicyGarageState.Text}.", "No VIP Carriers", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }


        private void quoteReportGeneratorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the report generator as a modal dialog centred on this form; it is disposed
            // when closed.
            using (FormQuoteReport frm = new FormQuoteReport() { StartPosition = FormStartPosition.CenterParent })
            {
                frm.ShowDialog(this);
            }
        }

        private void overlayMessageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A null overlay URL is replaced with an empty string before the call.
            Process.Start(FormOverlay.overlayUrl ?? "");
        }

        private void hideHandsFREEAreaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both hands-free group boxes follow the checkbox together: checked hides them,
            // unchecked shows them.
            gbHandsFree.Visible = !chkHideHandsFREEArea.Checked;
            gbAutoHandsFree.Visible = !chkHideHandsFREEArea.Checked;
        }

        private void mnuHelpBookAppointment_Click(object sender, EventArgs e)
        {
            // Opens the appointment booking page with the system's default handler.
            Process.Start(@"https://outlook.office365.com/owa/calendar/booking@scheduler.example/bookings/");
        }


        private void chromeWindowedModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Stores the menu item's checked state as "True" or "False" under
            // Defaults/OpenBrowserWindowed in the defaults file.
            XMLClass.SetNodeValue(QRGlobals.DefaultsFile, "Defaults/OpenBrowserWindowed", chromeWindowedModeToolStripMenuItem.Checked.ToString());
        }

        private void mnuDisableChromeSandboxing_Click(object sender, EventArgs e)
        {
            // Same pattern as the windowed-mode item, storing the sandboxing choice under
            // Defaults/DisableChromeSandboxing.
            XMLClass.SetNodeValue(QRGlobals.DefaultsFile, "Defaults/DisableChromeSandboxing", mnuDisableChromeSandboxing.Checked.ToString());
        }

        private void muAttomDataRawJSON_Click(object sender, EventArgs e)
        {
            // Looks up property information for the address currently typed on the property tab,
            // writes the raw response to a file and opens that file.
            var apiResponseString = PropertyInformationClient.GetPropertyInformation(new CyviRix.EllaNia.Address()
            {
                City = txtPropertyCity.Text,
                State = cboPropertyState.Text,
                Line1 = txtPropertyAddress.Text,
                Line2 = txtPropertyAddress2.Text,
                Zip = txtPropertyZip.Text
            });

            // The response is also written through the logging helper into the JSON folder.
            Logging.writeLog(apiResponseString, QRGlobals.JSONFileFolder);

            // The name joins the street address, a fixed marker and the current time passed
            // through CF.GetNumbersOnly, so each run gets its own file.
            string fileName = txtPropertyAddress.Text + "_AttomData_RESPONSE_" + CF.GetNumbersOnly(DateTime.Now.ToString()) + ".json";
            // All spaces are removed from the whole name, street address included.
            fileName = fileName.Replace(" ", "");

            // Build PATH to file Folder + FileName
            var fileNameAndPath = Path.Combine(Path.Combine(QRGlobals.JSONFileFolder, "Response"), fileName);
            // The file goes into the Response subfolder of the JSON folder; an existing file of
            // the same name is overwritten.
            File.WriteAllText(fileNameAndPath, apiResponseString);
            // Opens the saved file with whatever program is associated with .json.
            Process.Start(fileNameAndPath);
        }
        private void mnuHelp_LeadFinder_Click(object sender, EventArgs e)
        {
            // Shown modally without an owner form and not disposed here.
            FormLeadFinder frmLeadFinder = new FormLeadFinder();
            frmLeadFinder.ShowDialog();
        }

        private void excelToQRMapperToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the find-and-replace form with an empty string argument, modally.
            FormFindAndReplace ffrt = new FormFindAndReplace("");
            ffrt.ShowDialog();

        }

        private void gbQuotes_Resize(object sender, EventArgs e)
        {
            // Lays out the quote tabs again whenever the quotes group box changes size.
            ResizeQuoteTabs();
        }

        private void tabQuotes_Click(object sender, EventArgs e)
        {
            // Each of the three quote tabs shows the print options and the history slider, then
            // reloads its own grid using the slider label's text. A tab with any other name
            // changes nothing.
            switch (tabQuotes.SelectedTab.Name)
            {
                case "tabQuotesHome":
                    chkNoZeroPremiumsPrint.Visible = true;
                    chkHideCarrierNames.Visible = true;

                    tbQuoteHistory.Visible = true;
                    lblQuoteHistorySlider.Visible = true;
                    PopulatePropertyQuotes(lblQuoteHistorySlider.Text);
                    break;
                case "tabQuotesAuto":
                    chkNoZeroPremiumsPrint.Visible = true;
                    chkHideCarrierNames.Visible = true;

                    tbQuoteHistory.Visible = true;
                    lblQuoteHistorySlider.Visible = true;
                    PopulateAutoQuotes(lblQuoteHistorySlider.Text);
                    break;
                case "tabQuotesFlood":
                    chkNoZeroPremiumsPrint.Visible = true;
                    chkHideCarrierNames.Visible = true;

                    tbQuoteHistory.Visible = true;
                    lblQuoteHistorySlider.Visible = true;
                    PopulateFloodQuotes(lblQuoteHistorySlider.Text);
                    break;
            }
        }

        /// <summary>
        /// Acts on a click in the auto quote grid, based on the clicked column: 5 shows carrier
        /// messages, 6 opens the quote document, 7 edits the quote, 0 opens the carrier site.
        /// </summary>
        private void dgvAutoQuotes_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            string logFile = QRGlobals.LoggingFolder + "\\belmero.log";
            Logging.writeLog("#####################################Start Auto Quotes Cell Click###########################################", logFile);
            int RowIndex = e.RowIndex;
            int ColIndex = e.ColumnIndex;
            int id = 0;
            AutoQuote aq = new AutoQuote();
            string s = "";
            Logging.writeLog($"Row = {RowIndex}", logFile);
            // A column index of -1 (the row header) has no column, so an empty header text is
            // logged instead.
            Logging.writeLog($"Column = {ColIndex} - {(ColIndex >= 0 ? dgvAutoQuotes.Columns[ColIndex].HeaderText : string.Empty)}", logFile);
            Logging.writeLog($"User_Id = {QRGlobals.User.Id}", logFile);

            // Row -1 is the column header row; the quote is then null and every action below is
            // skipped, because each one requires a real row.
            if (RowIndex != -1)
            {
                // The quote is loaded fresh from the service by the id in the hidden id cell, and
                // the carrier name is taken from the carrier button cell.
                id = GetCellInteger("txtAutoQuoteId", dgvAutoQuotes.Rows[RowIndex].Cells["txtAutoQuoteId"].FormattedValue);
                aq = CyviRix.EllaNia.QRFrontDoorClient.GetAutoQuoteById(QRGlobals.agency.DatabaseName, id);
                s = dgvAutoQuotes.Rows[RowIndex].Cells["btnAutoQuoteCarrier"].Value.ToString();
            }
            else
            {
                aq = null;
            }


            if ((RowIndex != -1) && (ColIndex == 5))
            {
                Logging.writeLog("Getting Auto Quote Messages", logFile);
                string messages = "";
                // Messages without line breaks are treated as '*'-separated. For example "Rate
                // capped.*Credit applied" becomes "Rate capped..\r\nCredit applied" and then "Rate
                // capped.\r\nCredit applied" after ".." is collapsed.
                if (!string.IsNullOrEmpty(aq.Messages))
                {
                    if (!aq.Messages.Contains("\r\n")) messages = aq.Messages.Replace(@"*", ".\r\n").Replace("..", ".");
                    else messages = aq.Messages.Replace("..", ".");
                }
                else
                {
                    messages = "No messages for this quote.";
                }
                MessageBox.Show(this, "Messages from " + s + " Quote:" + Environment.NewLine + Environment.NewLine + messages, "Carrier Messages:", MessageBoxButtons.OK);
            }

            if ((RowIndex != -1) && (ColIndex == 6))
            {
                Logging.writeLog("Getting Auto Quote PDF", logFile);
                // The quote document is opened only through urlOther; a quote without one only
                // gets a notice.
                if (!string.IsNullOrEmpty(aq.urlOther))
                {
                    OpenCarrierSite.Start(s, null, "URL", aq.urlOther);
                }
                else
                {
                    MessageBox.Show(this, "No document available for this quote. ", "Quote Doc", MessageBoxButtons.OK);
                }
            }
            if ((RowIndex != -1) && (ColIndex == 7))
            {
                // Opens the edit dialog with this quote object; its button reads "Save" because it
                // edits an existing entry.
                using (FormQuoteAuto frm = new FormQuoteAuto(this, aq) { StartPosition = FormStartPosition.CenterParent })
                {
                    frm.lblCarrier.Text = aq.SiteName;
                    frm.btnAddEntry.Text = "Save";
                    frm.ShowDialog(this);
                }
                // Copies the quote's site name, description and premium (as currency) back into
                // the clicked row, so the grid shows them without a reload.
                dgvAutoQuotes.Rows[RowIndex].Cells["btnAutoQuoteCarrier"].Value = aq.SiteName;
                dgvAutoQuotes.Rows[RowIndex].Cells["txtAutoQuoteDescription"].Value = aq.Description;
                dgvAutoQuotes.Rows[RowIndex].Cells["txtAutoQuotePremium"].Value = string.Format("{0:c}", aq.Premium);
            }
            if ((RowIndex != -1) && (ColIndex == 0))
            {
                // Franchise-completed quotes are blocked here unless the agency is enterprise.
                if (aq.FranchiseService_Id != Guid.Empty && !QRGlobals.agency.IsEnterprise)
                {
                    // Prevent users from switching to carrier tabs for franchise-completed quotes that do not have QR Enterprise
                    MessageBox.Show(this, "This quote was completed using franchise provided credentials which prohibit bridging. If you'd like to modify or begin the binding process for this quote, please contact the appropriate department of your franchise.", s, MessageBoxButtons.OK);
                    return;
                }

                // Pulls the policy id from the description. For example "Quote Policy ID: AB123
                // Term 6" finds the marker, takes the text after its 10 characters, trims it to
                // "AB123 Term 6", then keeps what comes before the first space: "AB123".
                string sPolicyId = "";
                string description = dgvAutoQuotes.Rows[RowIndex].Cells["txtAutoQuoteDescription"].Value.ToString();
                int iIndex = description.IndexOf("Policy ID:");
                if (iIndex >= 0) sPolicyId = description.Substring(iIndex + 10).Trim();
                iIndex = sPolicyId.IndexOf(' ');
                if (iIndex >= 0) sPolicyId = sPolicyId.Substring(0, iIndex);
                sPolicyId = sPolicyId.Trim();
                // A stored quote URL wins over the policy id and is opened as given.
                if (!string.IsNullOrEmpty(aq.urlQuote))
                {
                    OpenCarrierSite.Start(s, null, "URL", aq.urlQuote);
                    return; //no need to do anything else.  We don't need a policy ID for full URLs
                }
                if (string.IsNullOrWhiteSpace(sPolicyId))
                {
                    // With no policy id, one carrier gets the "LastNameSearch" placeholder
                    // instead; any other carrier asks whether to open the site without searching.
                    switch (s)
                    {
                        case "Travelers":
                            sPolicyId = "LastNameSearch";
                            break;

                        default:
                            if (MessageBox.Show(this, "This quote does not have a Policy ID. The site will open and log in but will not search for the quote.\r\nWould you still like to open the site?", s, MessageBoxButtons.YesNo) == DialogResult.No)
                            {
                                return;
                            }
                            break;

                    }

                }

                // Opens the carrier site, passing the policy id (or placeholder) so the quote can
                // be looked up there.
                OpenCarrierSite.Start(s, null, sPolicyId);
            }
        }

        /// <summary>
        /// Acts on a click in the flood quote grid: column 6 shows carrier messages, 8 edits the
        /// quote, 0 opens the carrier site. Column 0 applies carrier-specific rules for the policy
        /// id and URL first.
        /// </summary>
        private void dgvFloodQuotes_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            string logFile = QRGlobals.LoggingFolder + "\\belmero.log";
            Logging.writeLog("#####################################Start Flood Quotes Cell Click###########################################", logFile);
            int id;
            int RowIndex = e.RowIndex;
            int ColIndex = e.ColumnIndex;
            Logging.writeLog($"Row = {RowIndex}", logFile);
            Logging.writeLog($"Column = {ColIndex} - {(ColIndex >= 0 ? dgvFloodQuotes.Columns[ColIndex].HeaderText : string.Empty)}", logFile);
            Logging.writeLog($"User_Id = {QRGlobals.User.Id}", logFile);

            string s = "";
            FloodQuote fq = new FloodQuote();
            // Same loading rule as the auto grid: header-row clicks leave the quote null and do
            // nothing further.
            if (RowIndex != -1)
            {
                id = GetCellInteger("txtFloodQuoteId", dgvFloodQuotes.Rows[RowIndex].Cells["txtFloodQuoteId"].FormattedValue);
                fq = CyviRix.EllaNia.QRFrontDoorClient.GetFloodQuoteById(QRGlobals.agency.DatabaseName, id);
                s = dgvFloodQuotes.Rows[RowIndex].Cells["btnFloodQuoteCarrier"].Value.ToString();
            }
            else
            {
                fq = null;
            }

            if ((RowIndex != -1) && (ColIndex == 6))
            {
                Logging.writeLog("Getting Flood Quote Messages", logFile);
                string messages = "";
                // Same '*'-to-line-break formatting as the auto messages column.
                if (!string.IsNullOrEmpty(fq.Messages))
                {
                    if (!fq.Messages.Contains("\r\n")) messages = fq.Messages.Replace(@"*", ".\r\n").Replace("..", ".");
                    else messages = fq.Messages.Replace("..", ".");
                }
                else
                {
                    messages = "No messages for this quote.";
                }
                MessageBox.Show(this, "Messages from " + s + " Quote:" + Environment.NewLine + Environment.NewLine + messages, "Carrier Messages:", MessageBoxButtons.OK);
            }
            if ((RowIndex != -1) && (ColIndex == 8))
            {
                // After the edit dialog closes, the row's carrier, description, premium and quote
                // date are refreshed from the quote object; the date is shown in local time.
                using (FormQuoteUpdateFlood frm = new FormQuoteUpdateFlood(this, fq) { StartPosition = FormStartPosition.CenterParent })
                {
                    frm.cboCarrier.Text = fq.SiteName;
                    frm.ShowDialog(this);
                }
                dgvFloodQuotes.Rows[RowIndex].Cells["btnFloodQuoteCarrier"].Value = fq.SiteName;
                dgvFloodQuotes.Rows[RowIndex].Cells["txtFloodQuoteDescription"].Value = fq.Description;
                dgvFloodQuotes.Rows[RowIndex].Cells["txtFloodQuotePremium"].Value = string.Format("{0:c}", fq.Premium);
                dgvFloodQuotes.Rows[RowIndex].Cells["txtFloodQuoteDate"].Value = fq.QuoteDateTime.ToLocalTime();
            }

            if ((RowIndex != -1) && (ColIndex == 0))
            {
                // Same franchise restriction as the auto grid.
                if (fq.FranchiseService_Id != Guid.Empty && !QRGlobals.agency.IsEnterprise)
                {
                    // Prevent users from switching to carrier tabs for franchise-completed quotes that do not have QR Enterprise
                    MessageBox.Show(this, "This quote was completed using franchise provided credentials which prohibit bridging. If you'd like to modify or begin the binding process for this quote, please contact the appropriate department of your franchise.", s, MessageBoxButtons.OK);
                    return;
                }

                string sPolicyId = "";
                string description = dgvFloodQuotes.Rows[RowIndex].Cells["txtFloodQuoteDescription"].Value.ToString();
                int iIndex = description.IndexOf("Policy ID:");
                // Replaces the marker with '*' and takes the piece after it, then stops at the
                // first space. For example "Flood Policy ID: FL-7 Zone X" gives " FL-7 Zone X",
                // which becomes "FL-7".
                if (iIndex >= 0) sPolicyId = description.Replace("Policy ID:", "*").Split('*')[1].Trim();
                iIndex = sPolicyId.IndexOf(' ');
                if (iIndex >= 0) sPolicyId = sPolicyId.Substring(0, iIndex).Trim();

                // One carrier's grid name is replaced by a different site name before the site is
                // opened.
                if (s == "American Strategic")
                {
                    s = "ASI Flood";
                }
                else if (s == "Flood Risk Solutions")
                {
                    // For this carrier the id comes from the text after "Reference" instead. For
                    // example "Reference 99812 issued" gives "99812", which replaces any Policy ID
                    // value.
                    iIndex = description.IndexOf("Reference");
                    if (iIndex >= 0)
                    {
                        sPolicyId = description.Replace("Reference", "*").Split('*')[1].Trim();
                        iIndex = sPolicyId.IndexOf(' ');
                        if (iIndex >= 0) sPolicyId = sPolicyId.Substring(0, iIndex).Trim();
                    }
                }
                else if (s == "National General")
                {
                    // For this carrier a link is built from the client and policy id and stored as
                    // the quote URL, so the URL branch below opens it.
                    Service_NationalGeneral_OpenFloodQuote service = new Service_NationalGeneral_OpenFloodQuote();
                    string sSSOLink = service.Start(QRGlobals.client, sPolicyId);
                    fq.urlQuote = sSSOLink;
                }

                if (!string.IsNullOrEmpty(fq.urlQuote))
                {
                    // For one family of carrier names, when the stored URL carries a security
                    // token, the carrier service refreshes the sign-on URL before the site is
                    // opened.
                    if (s.Contains("Torrent") && fq.urlQuote.Contains("sectoken"))
                    {
                        Service_Torrent_Flood torrentFloodService = new Service_Torrent_Flood(QRGlobals.client, QRGlobals.ho, QRGlobals.flood, false, s, false, fq);
                        torrentFloodService.RefreshSSOURL();
                    }

                    // Unlike the auto grid, the policy id is passed along with the URL.
                    OpenCarrierSite.Start(s, null, "URL", fq.urlQuote, sPolicyId);
                    return; //no need to do anything else.  We don't need a policy ID for full URLs
                }

                // Without a URL or policy id, the user confirms before the site opens without
                // searching.
                if (string.IsNullOrWhiteSpace(sPolicyId))
                {
                    if (MessageBox.Show(this, "This quote does not have a Policy ID. The site will open and log in but will not search for the quote.\r\nWould you still like to open the site?", s, MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        return;
                    }
                }

                OpenCarrierSite.Start(s, null, sPolicyId);
            }
        }

        /// <summary>
        /// Shrinks the font of all three quote grids, using the home quote grid's current size for
        /// each of them. Above 10 the size drops by 2 and row height by 4; at exactly 10 it drops
        /// by 1 and row height by 2; below 10 nothing changes. For example 14 goes to 12, then 10,
        /// then 9, then stops.
        /// </summary>
        private void btnSmaller_Click(object sender, EventArgs e)
        {
            Font CurrentFont = dgvQuotes.DefaultCellStyle.Font;
            float FontSize = CurrentFont.Size;
            // Works only when a saved client is loaded, since the grids are reloaded afterwards.
            if (QRGlobals.client.Id > 0)
            {
                if (CurrentFont.Size > 10f)
                {
                    dgvQuotes.DefaultCellStyle.Font = new Font("Calibri", (CurrentFont.Size - 2f));
                    dgvQuotes.RowTemplate.Height = dgvQuotes.RowTemplate.Height - 4;
                    dgvQuotes.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                    dgvQuotes.AutoResizeColumns();

                    dgvAutoQuotes.DefaultCellStyle.Font = new Font("Calibri", (CurrentFont.Size - 2f));
                    dgvAutoQuotes.RowTemplate.Height = dgvAutoQuotes.RowTemplate.Height - 4;
                    dgvAutoQuotes.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                    dgvAutoQuotes.AutoResizeColumns();

                    dgvFloodQuotes.DefaultCellStyle.Font = new Font("Calibri", (CurrentFont.Size - 2f));
                    dgvFloodQuotes.RowTemplate.Height = dgvFloodQuotes.RowTemplate.Height - 4;
                    dgvFloodQuotes.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                    dgvFloodQuotes.AutoResizeColumns();

                    // The grids are repopulated so rows are rebuilt with the new template height.
                    PopulatePropertyQuotes(lblQuoteHistorySlider.Text);
                    PopulateAutoQuotes(lblQuoteHistorySlider.Text);
                    PopulateFloodQuotes(lblQuoteHistorySlider.Text);

                    FontSize = FontSize - 2f;
                    // Saves the new size and the home quote grid's row height so they can be used
                    // again later.
                    XMLClass.SetNodeValue(QRGlobals.OptionsFile, "Options/QuoteHistoryFontSize", FontSize.ToString());
                    XMLClass.SetNodeValue(QRGlobals.OptionsFile, "Options/QuoteHistoryRowHeight", dgvQuotes.RowTemplate.Height.ToString());
                }
                else if (CurrentFont.Size == 10f)
                {
                    dgvQuotes.DefaultCellStyle.Font = new Font("Calibri", (CurrentFont.Size - 1f));
                    dgvQuotes.RowTemplate.Height = dgvQuotes.RowTemplate.Height - 2;
                    dgvQuotes.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                    dgvQuotes.AutoResizeColumns();

                    dgvAutoQuotes.DefaultCellStyle.Font = new Font("Calibri", (CurrentFont.Size - 1f));
                    dgvAutoQuotes.RowTemplate.Height = dgvAutoQuotes.RowTemplate.Height - 2;
                    dgvAutoQuotes.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                    dgvAutoQuotes.AutoResizeColumns();

                    dgvFloodQuotes.DefaultCellStyle.Font = new Font("Calibri", (CurrentFont.Size - 1f));
                    dgvFloodQuotes.RowTemplate.Height = dgvFloodQuotes.RowTemplate.Height - 2;
                    dgvFloodQuotes.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                    dgvFloodQuotes.AutoResizeColumns();

                    PopulatePropertyQuotes(lblQuoteHistorySlider.Text);
                    PopulateAutoQuotes(lblQuoteHistorySlider.Text);
                    PopulateFloodQuotes(lblQuoteHistorySlider.Text);

                    FontSize = FontSize - 1f;
                    XMLClass.SetNodeValue(QRGlobals.OptionsFile, "Options/QuoteHistoryFontSize", FontSize.ToString());
                    XMLClass.SetNodeValue(QRGlobals.OptionsFile, "Options/QuoteHistoryRowHeight", dgvQuotes.RowTemplate.Height.ToString());
                }
            }
        }

        /// <summary>
        /// Enlarges all three grids by 2 points and their rows by 4 pixels while the current size
        /// is under 14. For example 10 goes to 12, then 14, then stops; an odd size such as 13 goes
        /// to 15.
        /// </summary>
        private void btnLarger_Click(object sender, EventArgs e)
        {
            Font CurrentFont = dgvQuotes.DefaultCellStyle.Font;
            float FontSize = CurrentFont.Size;
            // Same saved-client requirement as the shrink button.
            if (QRGlobals.client.Id > 0)
            {
                if (CurrentFont.Size < 14f )
                {
                    dgvQuotes.DefaultCellStyle.Font = new Font("Calibri", (CurrentFont.Size + 2f));
                    dgvQuotes.RowTemplate.Height = dgvQuotes.RowTemplate.Height + 4;
                    dgvQuotes.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                    dgvQuotes.AutoResizeColumns();

                    dgvAutoQuotes.DefaultCellStyle.Font = new Font("Calibri", (CurrentFont.Size + 2f));
                    dgvAutoQuotes.RowTemplate.Height = dgvAutoQuotes.RowTemplate.Height + 4;
                    dgvAutoQuotes.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                    dgvAutoQuotes.AutoResizeColumns();

                    dgvFloodQuotes.DefaultCellStyle.Font = new Font("Calibri", (CurrentFont.Size + 2f));
                    dgvFloodQuotes.RowTemplate.Height = dgvFloodQuotes.RowTemplate.Height + 4;
                    dgvFloodQuotes.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                    dgvFloodQuotes.AutoResizeColumns();

                    PopulatePropertyQuotes(lblQuoteHistorySlider.Text);
                    PopulateAutoQuotes(lblQuoteHistorySlider.Text);
                    PopulateFloodQuotes(lblQuoteHistorySlider.Text);

                    FontSize = FontSize + 2f;
                    XMLClass.SetNodeValue(QRGlobals.OptionsFile, "Options/QuoteHistoryFontSize", FontSize.ToString());
                    XMLClass.SetNodeValue(QRGlobals.OptionsFile, "Options/QuoteHistoryRowHeight", dgvQuotes.RowTemplate.Height.ToString());
                }
            }
        }

        private void txtCoApplicantPhoneNumber_TextChanged(object sender, EventArgs e)
        {
            // Any edit marks the lead as changed, so later handlers know to save before quoting.
            QRGlobals.LeadChanged = true;
            // Validates the text as a phone number and allows it to be blank.
            CheckControl(txtCoApplicantPhoneNumber, new string[] { "PhoneNumber", "AllowBlank" });
            txtCoApplicantPhoneNumber.BackColor = Color.Azure;
        }

        private void txtCoApplicantEmailAddress_TextChanged(object sender, EventArgs e)
        {
            QRGlobals.LeadChanged = true;
            txtCoApplicantEmailAddress.BackColor = Color.Azure;
            // Setting Text here raises this handler again; the second pass finds no spaces, so it
            // stops there. This strips spaces from pasted text, which the KeyPress handler cannot
            // block.
            if (txtCoApplicantEmailAddress.Text.Contains(" ")) txtCoApplicantEmailAddress.Text = txtCoApplicantEmailAddress.Text.Replace(" ", "");
            txtCoApplicantEmailAddress.ValidateField(true, "Email");
        }

        private void txtCoApplicantEmailAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking the key handled stops any whitespace character from being typed into the
            // field.
            if (Char.IsWhiteSpace(e.KeyChar)) e.Handled = true;
        }

        /// <summary>
        /// Imports a policy through the import dialog, then, if that leaves an unsaved client with
        /// a first and last name, fills the form from the imported globals and saves them.
        /// </summary>
        private void mnuQQCatalystImportBillsTest_Click(object sender, EventArgs e)
        {
            // When a named client is already loaded, the user must confirm before it is reset.
            // Cancelling leaves everything as it was.
            if (!string.IsNullOrEmpty(QRGlobals.client.NameFirst) && !string.IsNullOrEmpty(QRGlobals.client.NameLast))
            {
                DialogResult result = MessageBox.Show(this, "Are you sure you want to enter a NEW Client?", "Non saved items will be lost for the current client", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                if (result != DialogResult.OK) return;
                ResetAll(true, false);
            }

            FormQQCatalystPolicyImport frm = new FormQQCatalystPolicyImport();
            frm.BringToFront();
            frm.ShowDialog();



            if (!string.IsNullOrEmpty(QRGlobals.client.NameFirst) && !string.IsNullOrEmpty(QRGlobals.client.NameLast))
            {

                // Id 0 means the imported client has not been saved yet; a client that already has
                // an id is left alone.
                if (QRGlobals.client.Id == 0)
                {
                    // Auto form types also import the auto policy, drivers, violations and
                    // vehicles. Any other form type only fills the client and property sections.
                    switch (QRGlobals.ho.FormType)
                    {
                        case "Auto":
                        case "Personal Auto":
                            PopulateFormWithClientInfo(QRGlobals.client);
                            PopulateFormWithPropertyInfo(QRGlobals.ho);
                            PopulateFormWithAutoPolicyInfo(QRGlobals.autoPolicy);
                            ResetPolicyIds(); //make sure property and flood do not have policy ids.
                            SaveClient();
                            // Falls back to SaveClientMain when SaveClient did not give the client
                            // an id.
                            if (QRGlobals.client.Id == 0) SaveClientMain();
                            List<Driver> DriversList = new List<Driver>();
                            foreach (Driver drv in QRGlobals.DriversList)
                            {
                                // The old driver id is kept before the reset, because the
                                // violations are still stored under it. They are then re-saved
                                // with id 0 under the driver's new id.
                                int iDriverId = drv.Id;
                                drv.Id = 0;
                                drv.AutoPolicy_Id = QRGlobals.autoPolicy.Id;
                                drv.Id = CyviRix.EllaNia.QRFrontDoorClient.AddDriver(QRGlobals.agency.DatabaseName, drv);
                                DriversList.Add(drv);
                                List<DriverViolation> violations = new List<DriverViolation>();
                                violations = CyviRix.EllaNia.QRFrontDoorClient.GetDriverViolations(QRGlobals.agency.DatabaseName, iDriverId);
                                for (int i = 0; i < violations.Count; i++)
                                {
                                    violations[i].Id = 0;
                                    violations[i].Driver_Id = drv.Id;
                                    CyviRix.EllaNia.QRFrontDoorClient.SaveDriverViolations(QRGlobals.agency.DatabaseName, violations[i]);
                                }
                            }
                            List<Auto> AutosList = QRGlobals.AutosList;
                            for (int i = 0; i < AutosList.Count; i++)
                            {
                                // Clearing each vehicle id to 0 before AddAuto is called with
                                // false.
                                AutosList[i].Id = 0;
                                AutosList[i].AutoPolicy_Id = QRGlobals.autoPolicy.Id;
                                CyviRix.EllaNia.QRFrontDoorClient.AddAuto(AutosList[i], false);
                            }
                            QRGlobals.AutosList = CyviRix.EllaNia.QRFrontDoorClient.GetAutosList(QRGlobals.autoPolicy.Id);

                            // Looks up the auto policy id stored for the lead; a result of 0 or
                            // less keeps the current id.
                            int newAutoPolicyId = CyviRix.EllaNia.QRFrontDoorClient.GetAutoPolicyIdForLead(QRGlobals.client.Id.ToString());
                            if (newAutoPolicyId > 0) QRGlobals.autoPolicy.Id = newAutoPolicyId;
                            foreach (Driver drv in QRGlobals.DriversList)
                            {
                                drv.AutoPolicy_Id = QRGlobals.autoPolicy.Id;
                                drv.Id = CyviRix.EllaNia.QRFrontDoorClient.AddDriver(QRGlobals.agency.DatabaseName, drv);

                            }
                            // Reloads the drivers from the service, so the grids below show the
                            // stored records.
                            QRGlobals.DriversList = CyviRix.EllaNia.QRFrontDoorClient.GetDrivers(QRGlobals.agency.DatabaseName, QRGlobals.autoPolicy.Id);
                            foreach (Auto auto in QRGlobals.AutosList)
                            {
                                auto.AutoPolicy_Id = QRGlobals.autoPolicy.Id;
                                auto.Id = CyviRix.EllaNia.QRFrontDoorClient.AddAuto(auto, true);
                            }
                            PopulateDriverDataGridView();
                            PopulateAutosDataGridView();
                            // The county lookup runs only when the property has a zip code.
                            if (!string.IsNullOrEmpty(QRGlobals.ho.Zip)) GetPropertyCounty();
                            SaveClient();
                            break;
                        default:
                            PopulateFormWithClientInfo(QRGlobals.client);
                            PopulateFormWithPropertyInfo(QRGlobals.ho);
                            SaveClient();
                            if (QRGlobals.client.Id == 0) SaveClientMain();
                            string s = CyviRix.EllaNia.QRFrontDoorClient.SaveLead(null);
                            // Switches to the client tab so the user sees the imported details.
                            tabControlMain.SelectedTab = tabPageClient;
                            tabControlMain.Update();
                            if (!string.IsNullOrEmpty(QRGlobals.ho.Zip)) GetPropertyCounty();
                            break;
                    }
                }

            }
        }

        private void mainStreetAmericaInsuranceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Starts a home quote on a carrier site in a Chrome browser, using the current client
            // and property.
            Site_MainStreetAmericaInsurance_Home wd = new Site_MainStreetAmericaInsurance_Home(this, QRGlobals.client, QRGlobals.ho, false, null, BrowserType.Chrome);
            wd.StartQuote();
        }

        private void lnkLabelHomeCompletedQuotes_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Jumps to the overview tab and selects the home quotes tab. Update repaints each tab
            // control right away.
            tabControlMain.SelectedTab = tabPageOverview;
            tabControlMain.Update();
            tabQuotes.SelectedTab = tabQuotesHome;
            tabQuotes.Update();
        }

        private void lnkLabelAutoCompletedQuotes_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Same jump, but selects the auto quotes tab.
            tabControlMain.SelectedTab = tabPageOverview;
            tabControlMain.Update();
            tabQuotes.SelectedTab = tabQuotesAuto;
            tabQuotes.Update();
        }
    }
}
