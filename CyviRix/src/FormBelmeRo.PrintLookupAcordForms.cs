/*
 * Handles the quote-printing, lookup and ACORD form commands of the main form. Quote summary
 * printing takes settings from the clicked menu item, the active quote tab, the grid's checked
 * rows and sort order, the agency user's server settings and the client settings file. It packs
 * them into one encoded link, adds a sign-on ticket when the user verifies, and opens the link in
 * the browser. The driver and vehicle lookup gathers candidate addresses and a driver, lets the
 * user confirm or fill in missing details, then reloads drivers and autos from the server. ACORD
 * forms are produced by saving the client, choosing a target path through SaveAcordForm, asking
 * AcordPDFClient to create a PDF from mapped fields, downloading it to that path and opening it.
 */
using AngleSharp.Common;
using PrinoNo.ACORD;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using CyviRix.EllaNia;
using System.Threading.Tasks;
using System.Net;
using System.Diagnostics.Contracts;
using System.Diagnostics;
using System.Security.Policy;
using System.IO;
using System.ComponentModel.Design;
using System.Runtime.Remoting.Messaging;
using DocumentFormat.OpenXml.Office.CustomXsn;

namespace CyviRix
{
	public partial class FormBelmeRo : Form
	{
		/// <summary>
		/// Works out the line of business, print type and format from the clicked control, collects
		/// the quote ids checked in the matching grid and that grid's sort, and opens the quote
		/// summary page in the browser.
		/// </summary>
		private void mnuPrintQSummaryWeb_Click(object sender, EventArgs e)
		{
			// Controls Decipher for what to Print
			//  Controls Generate Printed Quote Summary & Detailed Quote Summary.
			//  Controls determining which tabs the user is printing from to only print 
			//  for the context that the print was called from for both Summary & Detail
			string mnuPrintClicked = GetControlName(sender);
			string lob = GetLineOfBusiness(mnuPrintClicked);
			// "Shared" menu entries take the line from the tab on screen; if none of the three
			// tabs is selected, lob stays "Shared", no case in the grid switch matches, and the
			// quote list and sort defaults stay unchanged.
			if (lob == "Shared")
			{
				if (tabQuotes.SelectedTab == tabQuotesHome) lob = "Home";
				else if (tabQuotes.SelectedTab == tabQuotesAuto) lob = "Auto";
				else if (tabQuotes.SelectedTab == tabQuotesFlood) lob = "Flood";
			}
			string printType = GetPrintType(mnuPrintClicked);
			string printFormat = GetFormat(mnuPrintClicked);
			string printDays = GetNumDays(tbQuoteHistory.Value);
			// Defaults used when the grid has no sorted column: "Premium" in ascending order,
			// which ends up as "ASC" because the direction is only changed when a grid reports a
			// sorted column.
			string columnControlName = "Premium";
			SortOrder columnSortedDirection = SortOrder.Ascending;
			var leadId = QRGlobals.client.Id;
			string quoteslist = "";

			// The agency user's summary settings are fetched on every click and turned into 1/0,
			// because they are sent as numeric flags in the query string.
			var quoteSummarySettings = QRFrontDoorClient.GetQuoteSummarySettings(QRGlobals.User.AgencyUser_Id.ToString());
			var hideEndorsements = quoteSummarySettings.HideEndorsements ? 1 : 0;
			var showDescription = quoteSummarySettings.ShowDescription ? 1 : 0;
			var showCurrentPremium = quoteSummarySettings.ShowCurrentPremium ? 1 : 0;
			var useOldLayout = quoteSummarySettings.UseOldInfoLayout ? 1 : 0;

			// Only the details button overrides format and type. With a settings file,
			// EnableWebBasedPrinting wins over PrintDocType; "DOCX" gives docx and "PDFOld" gives
			// pdf while keeping the type from GetPrintType; any other value, or no file at all,
			// gives pdf and forces printType to "Details".
			if (mnuPrintClicked == "btnPrintDetails") //details use the client settings file, pdf by default
			{
				if (File.Exists(QRGlobals.ClientSettingsFile))
				{
					if (XMLClass.GetBooleanNodeValue(QRGlobals.ClientSettingsFile, "Details/EnableWebBasedPrinting"))
					{
						printFormat = "web";
					}
					else if (XMLClass.GetNodeValue(QRGlobals.ClientSettingsFile, "Details", "PrintDocType") == "DOCX")
					{
						printFormat = "docx";
					}
					else if (XMLClass.GetNodeValue(QRGlobals.ClientSettingsFile, "Details", "PrintDocType") == "PDFOld")
					{
						printFormat = "pdf";
					}
					else
					{
						printFormat = "pdf";
						printType = "Details";
					}
				}
				else //The default
				{
					printFormat = "pdf";
					printType = "Details";
				}
			}

			// Checkbox states are sent as 1/0 flags, in the same way as the server settings.
			int hideCarrierNames = chkHideCarrierNames.Checked ? 1 : 0;
			var hideZero = chkNoZeroPremiumsPrint.Checked ? 1 : 0;

			Logging.writeLog($"Lead {leadId}", "BelmeRo");
			Logging.writeLog("Line " + lob, "BelmeRo");
			Logging.writeLog("Number of Days " + printDays, "BelmeRo");
			Logging.writeLog("Print Type " + printType, "BelmeRo");
			Logging.writeLog("Print Format " + printFormat, "BelmeRo");
			Logging.writeLog($"Hide Carrier Names {hideCarrierNames}", "BelmeRo");
			Logging.writeLog($"Hide Zero Premiums {hideZero}", "BelmeRo");
			Logging.writeLog($"Hide Endorsements {hideEndorsements}", "BelmeRo");
			Logging.writeLog($"Show Quote Description {showDescription}", "BelmeRo");
			Logging.writeLog($"Show Current Premium {showCurrentPremium}", "BelmeRo");

			// Each case keeps only the rows whose checkbox cell is true and reads their id cell.
			// The new-row placeholder is skipped because its cells hold no values, and
			// Convert.ToBoolean returns false for a null cell, so blank rows drop out.
			List<int> quoteList = new List<int>();
			switch (lob)
			{
				case "Home":
					try
					{
						Logging.writeLog("Start Get Quotes from DataGrid for $" + lob, "BelmeRo");
						// Home quotes are chosen by the chkPropertyQuoteHideOnSummary column.
						quoteList = dgvQuotes.Rows
							.Cast<DataGridViewRow>()
							.Where(x => !x.IsNewRow && Convert.ToBoolean(x.Cells["chkPropertyQuoteHideOnSummary"].Value))
							.Select(x => Convert.ToInt32(x.Cells["txtPropertyQuoteId"].Value))
							.ToList();

						// The grid's own sort is carried over so the printed summary lists quotes
						// in the order the user sees.
						if (dgvQuotes.SortedColumn != null)
						{
							columnControlName = dgvQuotes.SortedColumn.Name;
							columnSortedDirection = dgvQuotes.SortOrder;
						}
					}
					catch (Exception ex)
					{
						Logging.writeLog("ERROR Printing " + lob + " Quote", lob + "QuotePrint");
						Logging.writeLog(ex.Message, lob + "QuotePrint");
						Logging.writeLog(ex.StackTrace, lob + "QuotePrint");
					}
					break;
				case "Auto":
					try
					{
						Logging.writeLog("Start Get Quotes from DataGrid for $" + lob, "BelmeRo");
						// Auto quotes are chosen by the chkAutoQuoteHideAutoOnSummary column.
						quoteList = dgvAutoQuotes.Rows
							.Cast<DataGridViewRow>()
							.Where(x => !x.IsNewRow && Convert.ToBoolean(x.Cells["chkAutoQuoteHideAutoOnSummary"].Value))
							.Select(x => Convert.ToInt32(x.Cells["txtAutoQuoteId"].Value))
							.ToList();

						if (dgvAutoQuotes.SortedColumn != null)
						{
							columnControlName = dgvAutoQuotes.SortedColumn.Name;
							columnSortedDirection = dgvAutoQuotes.SortOrder;
						}
					}
					catch (Exception ex)
					{
						Logging.writeLog("ERROR Printing " + lob + " Quote", lob + "QuotePrint");
						Logging.writeLog(ex.Message, lob + "QuotePrint");
						Logging.writeLog(ex.StackTrace, lob + "QuotePrint");
					}
					break;
				case "Flood":
					try
					{
						Logging.writeLog("Start Get Quotes from DataGrid for $" + lob, "BelmeRo");
						// Flood quotes are chosen by the chkFloodQuoteDelete column.
						quoteList = dgvFloodQuotes.Rows
							.Cast<DataGridViewRow>()
							.Where(x => !x.IsNewRow && Convert.ToBoolean(x.Cells["chkFloodQuoteDelete"].Value))
							.Select(x => Convert.ToInt32(x.Cells["txtFloodQuoteId"].Value))
							.ToList();

						if (dgvFloodQuotes.SortedColumn != null)
						{
							columnControlName = dgvFloodQuotes.SortedColumn.Name;
							columnSortedDirection = dgvFloodQuotes.SortOrder;
						}
					}
					catch (Exception ex)
					{
						Logging.writeLog("ERROR Printing " + lob + " Quote", lob + "QuotePrint");
						Logging.writeLog(ex.Message, lob + "QuotePrint");
						Logging.writeLog(ex.StackTrace, lob + "QuotePrint");
					}
					break;
			}

			// The grid column name is cut down to its suffix and then mapped to the server's
			// column name. If no mapping exists, the result is "" and sorting falls back to
			// QuoteDate.
			string columnSorted = GetControlSuffix(columnControlName);
			columnControlName = GetColumnNameFromControl(columnSorted);
			if (columnControlName == "")
			{
				columnControlName = "QuoteDate";
			}

			string columnSortedDir = "";
			// SortOrder.None counts as descending, so an explicit ascending sort, or the untouched
			// default, is the only way to get "ASC".
			switch (columnSortedDirection)
			{
				case SortOrder.Ascending:
					columnSortedDir = "ASC";
					break;
				case SortOrder.Descending:
					columnSortedDir = "DESC";
					break;
				default:
					columnSortedDir = "DESC";
					break;
			}

			// A lead id of 0 means the client has not finished loading, so only a message is shown
			// and no page is opened.
			if (leadId == 0)
			{
				MessageBox.Show(this, "Please ensure your Lead has fully loaded prior to selecting Print.", "Invalid Selection", MessageBoxButtons.OK);
				Logging.writeLog("Invalid LOB value or grid config for '" + lob + "'", "BelmeRo");
			}
			else
			{
				// Ids are joined with "|"; for example checked quotes 12 and 45 give "12|45", and
				// no checked rows give an empty value.
				quoteslist = string.Join("|", quoteList);
				// The relative page path carries every setting. It is URL-encoded as one whole
				// value of the login page's location parameter, so its own & and = stay inside
				// that parameter.
				string quoteSummaryUrl = $"qr-lead.php?Lead={leadId}&action=getQuoteSummary&summaryLOB={lob}&summaryDays={printDays}&summaryHideZero={hideZero}&summaryHideCarrierNames={hideCarrierNames}&summaryHideEndorsements={hideEndorsements}&summaryFormat={printFormat}&summaryLevel={printType}&summaryShowQuoteDesc={showDescription}&summaryShowCurrentPrem={showCurrentPremium}&summaryHideQuotes={quoteslist}&useOldInfoLayout={useOldLayout}&columnSorted={columnControlName}&columnSortedDir={columnSortedDir}";
				string quoteSummaryUrlEncoded = "";
				// Both branches build the same login link.
				if (QRGlobals.IsQRMaster)
				{
					quoteSummaryUrlEncoded = "https://web.agentportal.example/qr-login.php?location=" + WebUtility.UrlEncode(quoteSummaryUrl);
				}
				else
				{
				    quoteSummaryUrlEncoded = "https://web.agentportal.example/qr-login.php?location=" + WebUtility.UrlEncode(quoteSummaryUrl);
				}

				// The sign-on ticket is appended only when an agency and user are loaded and the
				// stored credentials verify. It goes outside the encoded location, so it is a
				// parameter of the login page itself; otherwise the user lands on the plain login
				// link.
				if (!string.IsNullOrWhiteSpace(QRGlobals.agency?.Agency_Id.ToString()) && !string.IsNullOrWhiteSpace(QRGlobals.User?.AgencyUser_Id.ToString()) && QRFrontDoorClient.VerifyUser(QRGlobals.agency.QRId, QRGlobals.User.EmailAddress, QRGlobals.User.Password))
					quoteSummaryUrlEncoded += "&ssoTicket=" + QRFrontDoorClient.GenerateQRWebSSOToken(QRGlobals.agency.Agency_Id.ToString(), QRGlobals.User.AgencyUser_Id.ToString());

				// Process.Start hands the link to the shell, which opens it in the default
				// browser.
				Process.Start(quoteSummaryUrlEncoded);
			}
		}

		/// <summary>
		/// Builds an address from the property fields and hands it to OpenWebsite.OpenFEMA.
		/// </summary>
		private void btnFemaFloodMap_Click(object sender, EventArgs e)
		{
			var propertyAddress = new Address
			{
				Line1 = txtPropertyAddress.Text,
				Line2 = txtPropertyAddress2.Text,
				City = txtPropertyCity.Text,
				State = cboPropertyState.Text,
				Zip = txtPropertyZip.Text
			};
			OpenWebsite.OpenFEMA(propertyAddress);
		}

		/// <summary>
		/// Runs the driver and vehicle lookup: it picks an address and a driver, confirms them with
		/// the user, optionally fills in a missing date of birth or licence number, then runs the
		/// lookup dialog and refreshes both grids.
		/// </summary>
		private void btnDriverAndAutoLookup_Click(object sender, EventArgs e)
		{
			// When the lookup service is not enabled, a notice dialog is shown and nothing else
			// happens.
			if (!QRFrontDoorClient.LexisNexisEnabled())
			{
				using (var notice = new FormLexisNexisNotEnabled())
				{
					notice.ShowDialog();
				}
				return;
			}
			var addressesList = new List<Address>();
			if (!string.IsNullOrWhiteSpace(txtMailingAddress.Text))
			{
				addressesList.Add(new Address()
				{
					Line1 = txtMailingAddress.Text,
					Line2 = txtMailingAddress2.Text,
					City = txtMailingCity.Text,
					Zip = txtMailingZip.Text,
					State = cboMailingState.Text,
					County = cboMailingCounty.Text
				});

			}
			if (!string.IsNullOrWhiteSpace(txtPropertyAddress.Text) &&
				txtPropertyAddress.Text.ToUpper().Trim() != txtMailingAddress.Text.ToUpper().Trim())
			{
				addressesList.Add(new Address()
				{
					Line1 = txtPropertyAddress.Text,
					Line2 = txtPropertyAddress2.Text,
					City = txtPropertyCity.Text,
					Zip = txtPropertyZip.Text,
					State = cboPropertyState.Text,
					County = cboPropertyCounty.Text
				});
			}

			var previousAddress = QRFrontDoorClient.GetPreviousAddress(QRGlobals.client.Id.ToString(), "");
			if (previousAddress != null && !string.IsNullOrWhiteSpace(previousAddress.Address) &&
				previousAddress.Address.ToUpper().Trim() != txtMailingAddress.Text.ToUpper().Trim() &&
				previousAddress.Address.ToUpper().Trim() != txtPropertyAddress.Text.ToUpper().Trim())
			{
				addressesList.Add(new Address()
				{
					Line1 = previousAddress.Address,
					Line2 = previousAddress.Address2,
					City = previousAddress.City,
					Zip = previousAddress.Zip,
					State = previousAddress.State,
					County = previousAddress.County
				});
			}

			// With no candidate the lookup cannot run, so the user is sent back to fill in a
			// mailing address.
			if (addressesList.Count() == 0)
			{
				MessageBox.Show(this, "An address is required in order to run a Driver and Auto Lookup. Please return to the Client Tab and fill in a mailing address.", "No Address Entered", MessageBoxButtons.OK);
				return;
			}

			Address selectedAddress;
			// Closing the selection form without choosing leaves SelectedAddress null, which
			// aborts the lookup.
			using (var addressForm = new FormAddressSelection(addressesList))
			{
				addressForm.ShowDialog(this);
				if (addressForm.SelectedAddress == null)
				{
					MessageBox.Show(this, "No Address selected!" + Environment.NewLine + "An address is required in order to run a Driver and Auto Lookup. Lookup aborted.", "No Address Selected", MessageBoxButtons.OK);
					return;
				}
				selectedAddress = addressForm.SelectedAddress;
			}

			Driver insuredDriver;

			// The driver is the grid's selected row or else its first row, looked up in
			// QRGlobals.DriversList by row index, so the grid rows must be in list order. With an
			// empty grid, a new unsaved Driver is built from the client fields with the
			// relationship "Insured".
			if (dgvDrivers.Rows.Count > 0)
			{
				if (dgvDrivers.SelectedRows.Count > 0)
					insuredDriver = QRGlobals.DriversList[dgvDrivers.SelectedRows[0].Index];
				else
					insuredDriver = QRGlobals.DriversList[dgvDrivers.Rows[0].Index];
			}
			else
			{
				insuredDriver = new Driver()
				{
					NamePrefix = cboNamePrefix.Text,
					NameFirst = txtNameFirst.Text,
					NameMiddle = txtNameMiddle.Text,
					NameLast = txtNameLast.Text,
					NameSuffix = cboNameSuffix.Text,
					DateOfBirth = txtDateOfBirth.Text,
					Gender = cboGender.Text,
					MaritalStatus = cboMaritalStatus.Text,
					Relationship = "Insured",
					Occupation = cboIndustry.Text,
					OccupationTitle = cboOccupation.Text,
					AutoPolicy_Id = QRGlobals.autoPolicy.Id
				};
			}

			// Cancel at this confirmation stops the lookup before anything is saved.
			DialogResult dialogResult = MessageBox.Show(this, "Please confirm the following search information" + Environment.NewLine +
				Environment.NewLine +
				"Address: " + selectedAddress.StreetAddress.FullLine + Environment.NewLine +
				"Driver: " + insuredDriver.NameFirst + " " + insuredDriver.NameLast + Environment.NewLine +
				Environment.NewLine +
				"If this information is not correct, click 'Cancel' and return to the appropriate section and update the information there before trying again.",
				"Confirm Search Information", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
			if (dialogResult == DialogResult.Cancel)
				return;


			// If the date of birth or the licence number is missing, Cancel stops, No continues
			// with what is there, and Yes asks only for the missing values.
			if (string.IsNullOrWhiteSpace(insuredDriver.DateOfBirth) || string.IsNullOrWhiteSpace(insuredDriver.LicenseNumber))
			{
				DialogResult dr = MessageBox.Show(this, "It's recommended to provide the Date of Birth and Driver's License Number for the driver prior to performing the Lookup" + Environment.NewLine + Environment.NewLine +
					"One or more of these items are missing from the driver." + Environment.NewLine +
					"Would you like to provide that information now to use for the lookup?"
					, "Recommended Lookup Criteria", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
				if (dr == DialogResult.Cancel)
					return;
				if (dr == DialogResult.Yes)
				{
					bool gotDetails = false;
					if (string.IsNullOrWhiteSpace(insuredDriver.DateOfBirth))
					{
						using (var dateDialog = new FormFixDate("DateOfBirth") { StartPosition = FormStartPosition.CenterParent })
						{
							dateDialog.txtMessage.Text = "Recommended Lookup Criteria - Date of Birth for " + insuredDriver.NameFirst + " " + insuredDriver.NameLast;
							// The date picker is hidden so the date is typed into the text box,
							// which is what gets read back.
							dateDialog.dateTimePicker1.Visible = false;
							dateDialog.ShowDialog(this);
							insuredDriver.DateOfBirth = dateDialog.txtDate.Text;
						}
						if (!string.IsNullOrWhiteSpace(insuredDriver.DateOfBirth))
							gotDetails = true;
					}
					if (string.IsNullOrWhiteSpace(insuredDriver.LicenseNumber))
					{
						using (var licenseDialog = new FormFixEntry() { StartPosition = FormStartPosition.CenterParent })
						{
							licenseDialog.txtMessage.Text = "Recommended Lookup Criteria - License Number for " + insuredDriver.NameFirst + " " + insuredDriver.NameLast;
							licenseDialog.lblEntry.Text = "License Number:";
							licenseDialog.ShowDialog(this);
							insuredDriver.LicenseNumber = licenseDialog.txtEntry.Text;
						}
						if (!string.IsNullOrWhiteSpace(insuredDriver.LicenseNumber))
							gotDetails = true;
					}
					// The driver is saved only if at least one value was actually entered. A
					// driver with Id 0 is added and gets the returned id; any other driver is
					// updated.
					if (gotDetails)
					{
						if (insuredDriver.Id == 0)
							insuredDriver.Id = QRFrontDoorClient.AddDriver(QRGlobals.agency.DatabaseName, insuredDriver);
						else
							QRFrontDoorClient.UpdateDriver(QRGlobals.agency.DatabaseName, insuredDriver);
					}
				}
			}

			// After the lookup dialog closes, drivers and autos are reloaded from the server and
			// both grids are repopulated, so any records the lookup added show up.
			try
			{
				using (var searchForm = new FormDriverAutoLookup(insuredDriver, selectedAddress) { StartPosition = FormStartPosition.CenterParent })
				{
					searchForm.ShowDialog(this);

				}
				QRGlobals.DriversList = QRFrontDoorClient.GetDrivers(QRGlobals.agency.DatabaseName, QRGlobals.autoPolicy.Id);
				QRGlobals.AutosList = QRFrontDoorClient.GetAutosList(QRGlobals.autoPolicy.Id);
				PopulateDriverDataGridView();
				PopulateAutosDataGridView();

			}
			catch (Exception ex)
			{
				// The support line is appended unless the message is empty or already contains
				// "call".
				var msg = ex.Message;
				if (!string.IsNullOrWhiteSpace(msg) && !msg.Contains("call"))
					msg = msg + Environment.NewLine + Environment.NewLine + "For assistance with this error, call BelmeRo Billing @ " + QRGlobals.BillingNumber;

				MessageBox.Show(this, msg ?? "");
			}
			return;
		}

		/// <summary>
		/// Each ACORD menu item passes its form id to GenerateAcordForm. The handlers are async
		/// void because they are event handlers.
		/// </summary>
		private async void mnuFileFormsACORD80_Click(object sender, EventArgs e)
		{
			await GenerateAcordForm(AcordFormId.Form_80);
		}

		private async void mnuFileFormsACORD90FL_Click(object sender, EventArgs e)
		{
			await GenerateAcordForm(AcordFormId.Form_90FL);
		}

		/// <summary>
		/// ACORD 91 is made once per eligible driver rather than once per lead, so it has its own
		/// loop instead of GenerateAcordForm.
		/// </summary>
		private async void mnuFileFormsACORD91_Click(object sender, EventArgs e)
		{
			Logging.writeLog("Starting ACORD PDF", "BelmeRo");
			Logging.writeLog("Saving Client", "BelmeRo");
			if (SaveClient())
			{
				Uri downloadUri = null;
				Logging.writeLog("Retrieving Drivers List", "BelmeRo");
				var drivers = GetDriversList();
				// Only drivers marked with Training or GoodStudent get a form; if none qualify, a
				// message is shown and nothing is created.
				var validDrivers = drivers.Where((Driver d) => d.Training || d.GoodStudent).ToList();
				if (validDrivers.Any())
				{
					// The save dialog is shown until the first successful download. Later files
					// are written without asking, into the default print folder (or the export
					// folder), under a name built from the driver.
					var promptSaveFileDialog = true; //prompt save dialog for the first file
					foreach (var driver in validDrivers)
					{
						string fName = $"{CF.ToTitleCase(driver.NameFirst)} {CF.ToTitleCase(driver.NameLast)} (ACORD {AcordFormIdExtensions.ToString(AcordFormId.Form_91)})";
						SaveAcordForm(out var directory, AcordFormIdExtensions.ToString(AcordFormId.Form_91), fName, promptSaveFileDialog);
						// An empty path means the dialog was cancelled; that driver is skipped and
						// the next one is prompted again, because the flag is still true. "Error"
						// shows a message and the loop moves on.
						if (!string.IsNullOrEmpty(directory) && !directory.Equals("Error"))
						{
							Logging.writeLog("Starting PrinoNo Create PDF for " + driver.NameFirst + " " + driver.NameLast, "BelmeRo");
							// If CreatePDFAsync returns no link, nothing is downloaded or opened
							// for this driver and no message is shown.
							downloadUri = await AcordPDFClient.CreatePDFAsync(QRGlobals.agency.QRId, QRGlobals.client.Id, driver.ToAcordFields(AcordFormId.Form_91));
							if (downloadUri != null)
							{
								try
								{
									Logging.writeLog("Starting PrinoNo Download PDF", "BelmeRo");
									await AcordPDFClient.DownloadPDFAsync(downloadUri, directory);
									promptSaveFileDialog = false; //no need to prompt for other files
								}
								catch (Exception ex)
								{
									Logging.writeLog($"Error Downloading ACORD PDF from {downloadUri}", "BelmeRo");
									Logging.writeLog(ex.Message ?? "", "BelmeRo");
									// Any download failure ends the whole loop, so later drivers
									// get no form. An IOException gets the "file in use" message
									// and other errors get the support message.
									if (ex is IOException)
									{
										MessageBox.Show("There was an error downloading your generated ACORD Form to " + directory + "." + Environment.NewLine +
											Environment.NewLine + "The file may be in open or in use by another program. Please close the file and any other programs that are using it before trying again.", "Acord Form Error");
										break;
									}
									MessageBox.Show("There was an error downloading your generated ACORD Form to " + directory + ", please try again, if the error persists Contact Support @ " + QRGlobals.SupportNumber + "." + Environment.NewLine, "Acord Form Error");
									break;
								}
								Logging.writeLog("Opening ACORD PDF in default PDF application", "BelmeRo");
								// Process.Start on the saved file path opens it in the default PDF
								// application.
								Process.Start(directory);
							}
						}
						else if (directory.Equals("Error"))
						{
							MessageBox.Show("There was an error downloading your generated ACORD Form, please try again, if the error persists Contact Support @ " + QRGlobals.SupportNumber + "." + Environment.NewLine, "Acord Form Error");
						}
					}
				}
				else
				{
					MessageBox.Show("None of the drivers have Driver Training or Good Driver information set in BelmeRo." +
						Environment.NewLine +
						Environment.NewLine +
						"Please update drivers' information or select another Lead" +
						"", "ACORD 91 Form Not Available");
				}
			}
		}

		private async void mnuFileFormsACORD99_Click(object sender, EventArgs e)
		{
			await GenerateAcordForm(AcordFormId.Form_99);
		}

		private async void mnuFileFormsACORD81_Click(object sender, EventArgs e)
		{
			await GenerateAcordForm(AcordFormId.Form_81);
		}

		private async void mnuFileFormsACORD84_Click(object sender, EventArgs e)
		{
			await GenerateAcordForm(AcordFormId.Form_84);
		}

		private async void mnuFileFormsACORD301_Click(object sender, EventArgs e)
		{
			await GenerateAcordForm(AcordFormId.Form_301);
		}

		private async void mnuFileFormsACORD302_Click(object sender, EventArgs e)
		{
			await GenerateAcordForm(AcordFormId.Form_302);
		}

		private async void mnuFileFormsACORD303_Click(object sender, EventArgs e)
		{
			await GenerateAcordForm(AcordFormId.Form_303);
		}

		/// <summary>
		/// Saves the client first and stops silently if that fails. It then builds a QRLead from
		/// the globals plus fresh server reads (mobile home, previous address, claims, RCEs), maps
		/// it to fields for the given form, and has the PDF created, downloaded to the chosen path
		/// and opened.
		/// </summary>
		private async Task GenerateAcordForm(AcordFormId acordFormId)
		{
			Logging.writeLog("Starting ACORD PDF", "BelmeRo");
			Logging.writeLog("Saving Client", "BelmeRo");
			if (SaveClient())
			{
				SaveAcordForm(out var directory, AcordFormIdExtensions.ToString(acordFormId));
				// An empty path, from a cancelled dialog, ends the command quietly; "Error" comes
				// from SaveAcordForm's catch.
				if (!string.IsNullOrEmpty(directory) && !directory.Equals("Error"))
				{
					Logging.writeLog("Creating QRLead", "BelmeRo");
					QRLead qrLead = new QRLead()
					{
						Client = QRGlobals.client,
						HO = QRGlobals.ho,
						MobileHome = QRFrontDoorClient.GetMobileHomeDetails(QRGlobals.agency.DatabaseName, QRGlobals.client.Id.ToString()),
						AutoPolicy = QRGlobals.autoPolicy,
						Drivers = GetDriversList(),
						Autos = QRGlobals.AutosList,
						Flood = QRGlobals.flood,
						PreviousAddress = QRFrontDoorClient.GetPreviousAddress(QRGlobals.client.Id.ToString(), ""),
						Claims = QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, QRGlobals.client.Id),
						PropertyQuotes = QRGlobals.PropertyQuoteList,
						FloodQuotes = QRGlobals.FloodQuoteList,
						AutoQuotes = QRGlobals.AutoQuoteList,
						RCEs = QRFrontDoorClient.GetPropertyRCEs(QRGlobals.agency.DatabaseName, QRGlobals.ho.Id)
					};
					Logging.writeLog("Starting PrinoNo Create PDF", "BelmeRo");
					Uri downloadUri = await AcordPDFClient.CreatePDFAsync(QRGlobals.agency.QRId, QRGlobals.client.Id, qrLead.ToAcordFields(acordFormId));
					// The try covers only the download; on failure the file is not opened.
					try
					{
						Logging.writeLog("Starting PrinoNo Download PDF", "BelmeRo");
						await AcordPDFClient.DownloadPDFAsync(downloadUri, directory);
					}
					catch (Exception ex)
					{
						Logging.writeLog($"Error Downloading ACORD PDF from {downloadUri}", "BelmeRo");
						Logging.writeLog(ex.Message ?? "", "BelmeRo");
						if (ex is IOException)
						{
							MessageBox.Show("There was an error downloading your generated ACORD Form to " + directory + "." + Environment.NewLine +
								Environment.NewLine + "The file may be in open or in use by another program. Please close the file and any other programs that are using it before trying again.", "Acord Form Error");
						}
						else
						{
							MessageBox.Show("There was an error downloading your generated ACORD Form to " + directory + ", please try again, if the error persists Contact Support @ " + QRGlobals.SupportNumber + "." + Environment.NewLine, "Acord Form Error");
						}
						return;
					}
					Logging.writeLog("Opening ACORD PDF in default PDF application", "BelmeRo");
					Process.Start(directory);
				}
				else if (directory.Equals("Error"))
				{
					MessageBox.Show("There was an error downloading your generated ACORD Form, please try again, if the error persists Contact Support @ " + QRGlobals.SupportNumber + "." + Environment.NewLine, "Acord Form Error");
				}
			}
		}

		/// <summary>
		/// Returns through directory a full .pdf path, "" when the user cancels the dialog, or
		/// "Error" when anything throws. Callers check for both special values before downloading.
		/// </summary>
		private void SaveAcordForm(out string directory, string formSuffix, string preferredFileName = null, bool promptSaveFileDialog = true)
		{
			try
			{
				string defaultsFolder = XMLClass.GetNodeValue(QRGlobals.DefaultsFile, "Defaults", "DefaultPrintFolder");
				// The DefaultPrintFolder from the defaults file is used when set, otherwise
				// QRGlobals.ExportFolder; CreateDirectory does nothing if the folder already
				// exists.
				string text = ((!string.IsNullOrEmpty(defaultsFolder)) ? defaultsFolder : QRGlobals.ExportFolder);
				if (!string.IsNullOrEmpty(text) && !Directory.Exists(defaultsFolder))
					Directory.CreateDirectory(text);

				string filename;

				// Without a preferred name, the file is named after the client, so first name A,
				// last name B and suffix "80" give "A B (ACORD 80)".
				if (!string.IsNullOrEmpty(preferredFileName))
					filename = preferredFileName;
				else
					filename = txtNameFirst.Text + " " + txtNameLast.Text + " (ACORD " + formSuffix + ")";

				// The dialog returns the user's chosen path. Without the dialog, the path is
				// folder + name + ".pdf" and any existing file there is the download's target.
				if (promptSaveFileDialog)
					directory = PromptSaveFileDialog(text, filename);
				else
					directory = Path.Combine(text, filename + ".pdf");
			}
			catch (Exception ex)
			{
				Logging.writeLog("Error Saving ACORD Form: " + ex.Message, "BelmeRo");
				directory = "Error";
			}
		}

		/// <summary>
		/// Returns the full file path the user chose, or an empty string if the dialog is not
		/// confirmed with OK; the pdf filter and default extension make the name end in .pdf.
		/// </summary>
		private string PromptSaveFileDialog(string initialDirectory, string fileName)
		{
			Logging.writeLog("Prompting Save File Dialog", "BelmeRo");
			string directory = string.Empty;
			using (SaveFileDialog saveFileDialog = new SaveFileDialog
			{
				InitialDirectory = initialDirectory,
				FileName = fileName,
				DefaultExt = "pdf",
				Filter = "Adobe PDF Files|*.pdf"
			})
			{
				if (saveFileDialog.ShowDialog() != DialogResult.OK)
				{
					return directory;
				}
				Logging.writeLog($"File Name Selected by User - {saveFileDialog}", "BelmeRo");
				directory = saveFileDialog.FileName;
				return directory;
			}
		}
	}
}
