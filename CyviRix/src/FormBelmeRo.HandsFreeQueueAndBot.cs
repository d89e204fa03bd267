/*
 * Drives the HandsFREE quoting queues and bot submissions on the main form. The add buttons check
 * the current lead and drop any selected carrier the server does not list as quotable. They then
 * save the lead with a '*'-joined carrier string and list it as 'Id - First Last'. The start
 * button works the home queue from the top, calling RunClient for each lead; RunClient loads the
 * client and property, normalises zip, dates and coverage, and runs each carrier under an optional
 * browser kill timer. RunBotSubmission does the same for one server submission of either line and
 * records timeouts, while QRGlobals.CancelQuoting and HandsFreeRunning are the shared flags that
 * stop and mark a run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CyviRix.Automation;
using CyviRix.EllaNia;

namespace CyviRix
{
	public partial class FormBelmeRo : Form
	{
		/// <summary>
		/// Runs the leads in the home queue until it is empty or QRGlobals.CancelQuoting is set,
		/// then restores the buttons and refreshes both quote grids whatever happened.
		/// </summary>
		private void btnStartHandsFree_Click(object sender, EventArgs e)
		{
			// Nothing runs, and no button changes, unless the user accepts the terms.
			if (!this.AgreeToTermsAndCondition("Start HF Quoting"))
			{
				return;
			}
			// Property execution stays disabled for the whole run and is re-enabled in the finally
			// block.
			this.btnExecuteProperty.Enabled = false;
			QRGlobals.SelectedAgent = null;
			string path = Path.Combine(QRGlobals.SiteOptionsFolder, "HandsFree.xml");
			// A saved answer in HandsFree.xml suppresses the prompt below; 'NoFile' is treated the
			// same as no saved answer.
			string nodeValue = XMLClass.GetNodeValue(path, "Options/HandsFreeIEKiller");
			checked
			{
				// The prompt only appears when there is no saved answer and the kill-browser box
				// is not already ticked.
				if ((string.IsNullOrEmpty(nodeValue) || nodeValue == "NoFile") && !this.chkIEKiller.Checked)
				{
					using (FormAnswerQuestion formAnswerQuestion = new FormAnswerQuestion(true)
					{
						StartPosition = FormStartPosition.CenterParent
					})
					{
						formAnswerQuestion.txtMessage.Text = "When running a HandsFREE quote, quoting may be interrupted due to carrier site issues or undetected messages. In the event that quoting is interrupted, ALL open browser instances will be closed." + Environment.NewLine + Environment.NewLine + string.Format("Do you want BelmeRo to close all open browser windows after {0} Minutes?", QRGlobals.TimeoutLimit.TotalMinutes);
						formAnswerQuestion.selAnswer.SelectedItem = "Yes";
						formAnswerQuestion.TopMost = true;
						formAnswerQuestion.ShowDialog(this);
						// The dropdown text is read back after the dialog closes; only 'Yes' ticks
						// the box, but any non-empty answer is saved when the default box is
						// ticked, so a saved 'No' also skips later prompts.
						nodeValue = formAnswerQuestion.selAnswer.Text;
						if (!string.IsNullOrEmpty(nodeValue))
						{
							if (nodeValue == "Yes")
							{
								this.chkIEKiller.Checked = true;
							}
							if (formAnswerQuestion.cbDefault.Checked)
							{
								XMLClass.SetNodeValue(path, "Options/HandsFreeIEKiller", nodeValue);
							}
						}
					}
				}
				try
				{
					this.btnStartHandsFree.Text = "Working...";
					this.btnStartHandsFree.Enabled = false;
					// Both flags are set before the loop so a cancel left from an earlier run does
					// not stop this one, and HandsFreeRunning marks the run for any code that
					// reads it.
					QRGlobals.CancelQuoting = false;
					QRGlobals.HandsFreeRunning = true;
					// The front item is processed on each pass and removed only after an
					// uncancelled run, so a cancelled lead stays at the top of the queue.
					while (this.lstQueueLeads.Items.Count > 0 && !QRGlobals.CancelQuoting)
					{
						string text = this.lstQueueLeads.Items[0].ToString();
						// Items read 'Id - First Last'; for '12 - Jane Doe' the dash is at index
						// 3, and Substring(0, 2) gives '12'.
						int num = text.IndexOf('-');
						string text2 = text.Substring(0, num - 1).Trim();
						this.RunClient(text2);
						if (!QRGlobals.CancelQuoting)
						{
							// The server queue entry is marked before the item moves to the
							// completed list.
							QRFrontDoorClient.SetQueueStatus(text2);
							this.lstCompleted.Items.Add(text);
							this.lstQueueLeads.Items.RemoveAt(0);
							// DoEvents lets the UI repaint and the cancel flag change between
							// leads.
							Application.DoEvents();
						}
					}
					if (!QRGlobals.CancelQuoting)
					{
						// Refills the queue list only when the run ended by draining the queue.
						this.FillQueueList();
					}
				}
				catch (Exception ex)
				{
					// Errors are logged under 'HandsFree' and end the remaining leads; the finally
					// block still resets the UI.
					Logging.writeLog(ex.Message, "HandsFree");
				}
				finally
				{
					// With leads left the button stays enabled in its active colours; its text
					// stays 'Working...' because only the empty branch resets it.
					if (this.lstQueueLeads.Items.Count > 0)
					{
						this.btnStartHandsFree.Enabled = true;
						this.btnStartHandsFree.BackColor = Color.DodgerBlue;
						this.btnStartHandsFree.ForeColor = Color.White;
						this.btnStartHandsFree.Font = new Font("Serif", 10f, FontStyle.Bold);
					}
					else
					{
						this.btnStartHandsFree.Text = "Start HF Quoting";
						this.btnStartHandsFree.Enabled = false;
						this.btnStartHandsFree.BackColor = Color.Gainsboro;
						this.btnStartHandsFree.ForeColor = Color.DimGray;
						this.btnStartHandsFree.Font = new Font("Serif", 8f, FontStyle.Regular);
					}
					this.btnExecuteProperty.Enabled = true;
					QRGlobals.HandsFreeRunning = false;
					// Cancel is cleared so the next run or bot submission starts unblocked.
					QRGlobals.CancelQuoting = false;
					this.PopulatePropertyQuotes("");
					this.PopulateAutoQuotes("");
				}
			}
		}

		/// <summary>
		/// Quotes one queued home lead across each carrier in its saved site list, in order, after
		/// normalising the client and property it loads by id.
		/// </summary>
		private void RunClient(string Id)
		{
			// Id is the text taken from the queue item; the property is then looked up by the
			// client's id.
			Client clientById = QRFrontDoorClient.GetClientById(CF.ConvertStringToInteger(Id));
			HO propertyById = QRFrontDoorClient.GetPropertyById(clientById.Id);
			// Non-international zips are cut to five characters, so '12345-6789' becomes '12345'.
			if (!clientById.International && !string.IsNullOrEmpty(clientById.Zip) && clientById.Zip.Length > 5)
			{
				clientById.Zip = clientById.Zip.Substring(0, 5);
			}
			if (!string.IsNullOrEmpty(propertyById.Zip) && propertyById.Zip.Length > 5)
			{
				propertyById.Zip = propertyById.Zip.Substring(0, 5);
			}
			// An empty effective date, or one CF.DateIsPastOrAfter5PM rejects, becomes tomorrow; a
			// current expiration equal to the old effective date moves with it, so the two stay
			// equal.
			if (string.IsNullOrEmpty(propertyById.PolicyEffectiveDate) || CF.DateIsPastOrAfter5PM(propertyById.PolicyEffectiveDate))
			{
				DateTime value = DateTime.Now.AddDays(1.0);
				if (propertyById.PolicyEffectiveDate == propertyById.PropertyCurrentPolicyExpDate)
				{
					propertyById.PropertyCurrentPolicyExpDate = value.ToString("MM/dd/yyyy");
				}
				propertyById.PolicyEffectiveDate = value.ToString("MM/dd/yyyy");
			}
			string qsitesList = QRFrontDoorClient.GetQSitesList(Id);
			// With the RCE box ticked, any saved 'RCEAll' record for the property is deleted
			// before quoting.
			if (this.chkRCE.Checked && QRFrontDoorClient.RCEAllExists(QRGlobals.agency.DatabaseName, propertyById.Id))
			{
				QRFrontDoorClient.DeletePropertyRCE(QRGlobals.agency.DatabaseName, "RCEAll", propertyById.Id);
			}
			// Coverage A is estimated only when it is missing and the square footage is numeric:
			// 2000 square feet gives 240000.
			if (string.IsNullOrEmpty(propertyById.CoverageA) && !string.IsNullOrEmpty(propertyById.SquareFeet) && CF.IsNumeric(propertyById.SquareFeet))
			{
				propertyById.CoverageA = (Convert.ToDouble(propertyById.SquareFeet) * 120.0).ToString();
			}
			// The site list is '*'-separated like the string the add buttons save; empty entries
			// from doubled or trailing separators are skipped below.
			List<string> list = qsitesList.Split(new char[]
			{
				'*'
			}).ToList<string>();
			// Amwins is put first when AddAmwins accepts the form type and upper-cased state and
			// Amwins is not already listed.
			if (this.AddAmwins(propertyById.FormType, propertyById.State.ToUpper()) && !list.Contains("Amwins"))
			{
				list.Insert(0, "Amwins");
			}
			foreach (string text in list)
			{
				if (!string.IsNullOrEmpty(text))
				{
					// Cancel is checked before each carrier, so the current carrier finishes but
					// later ones are skipped.
					if (QRGlobals.CancelQuoting)
					{
						break;
					}
					checked
					{
						// Blocks here, pumping UI messages, until CF.IsConnectedToInternet reports
						// a connection; the label is only written when its text differs.
						while (!CF.IsConnectedToInternet())
						{
							if (this.lblRemoteQuoteStatus.Text != "Waiting for Internet")
							{
								this.lblRemoteQuoteStatus.Text = "Waiting for Internet";
							}
							Application.DoEvents();
						}
						this.lblRemoteQuoteStatus.Text = "Running " + text;
						// The timeout is the base limit plus 6 minutes for MFA home carriers, 2
						// for RCE, and 2 for Citizens Policy Center or Safepoint; a 10-minute base
						// for an MFA carrier with RCE gives 18.
						TimeSpan timeSpan = QRGlobals.TimeoutLimit;
						if (QRGlobals.MFAHomeCarrierList.Contains(text))
						{
							timeSpan += TimeSpan.FromMinutes(6.0);
						}
						if (propertyById.RCE)
						{
							timeSpan += TimeSpan.FromMinutes(2.0);
						}
						if (text == "Citizens Policy Center" || text == "Safepoint")
						{
							timeSpan += TimeSpan.FromMinutes(2.0);
						}
						// The kill timer exists only while the box is ticked and is disposed when
						// RunHFClients returns; with the box unticked the using gets null and
						// disposes nothing.
						using (this.chkIEKiller.Checked ? BrowserKiller.CreateBrowserKillTimer(timeSpan, CF.GetBrowserTypeForHome(text)) : null)
						{
							this.RunHFClients(text, clientById, propertyById);
						}
						// Only New Lead or Verified leads are promoted, both locally and on the
						// server; after the first carrier the status is already Quoted, so later
						// carriers skip the update.
						if (clientById.LeadStatus == "New Lead" || clientById.LeadStatus == "Verified")
						{
							clientById.LeadStatus = "Quoted";
							QRFrontDoorClient.UpdateStatus("Quoted", clientById.Id.ToString());
						}
					}
				}
			}
		}

		/// <summary>
		/// Quotes one bot submission for one carrier on the auto or home line, building the lead
		/// data from the submission's embedded lead where its ids match and from the server
		/// otherwise.
		/// </summary>
		private void RunBotSubmission(BotSubmission submission)
		{
			Client client;
			// These defaults keep ho and autoPolicy non-null if loading stops partway, because the
			// catch block reads their Id.
			HO ho = new HO();
			AutoPolicy autoPolicy = new AutoPolicy();
			List<Driver> list = new List<Driver>();
			List<Auto> autos = new List<Auto>();
			QRFrontDoor.QRLead qrlead = submission.QrLead;
			checked
			{
				try
				{
					// Each embedded part is used only when its lead id equals submission.LeadId; a
					// null lead or part falls through to the server call.
					if (qrlead?.Client?.Id == submission.LeadId)
					{
						client = qrlead.Client.ToQRDesktop();
					}
					else
					{
						client = QRFrontDoorClient.GetClientById(submission.LeadId);
					}
					if (qrlead?.HO?.Lead_Id == submission.LeadId)
					{
						ho = qrlead.HO.ToQRDesktop();
					}
					else
					{
						ho = QRFrontDoorClient.GetPropertyById(submission.LeadId);
					}
					if (qrlead?.AutoPolicy?.Lead_Id == submission.LeadId)
					{
						autoPolicy = qrlead.AutoPolicy.ToQRDesktop();
					}
					else
					{
						autoPolicy = QRFrontDoorClient.GetAutoPolicy(submission.LeadId);
					}
					// Embedded drivers are used when at least one belongs to the auto policy, and
					// then the whole list is converted; otherwise they are fetched by policy id.
					// Autos follow the same rule.
					if (qrlead != null && qrlead.Drivers != null && qrlead.Drivers.Count((QRFrontDoor.Driver x) => x.AutoPolicy_Id == autoPolicy.Id) > 0)
					{
						list = qrlead.Drivers.Select((QRFrontDoor.Driver x) => x.ToQRDesktop()).ToList<Driver>();
					}
					else
					{
						list = QRFrontDoorClient.GetDrivers(QRGlobals.agency.DatabaseName, autoPolicy.Id);
					}
					if (qrlead != null && qrlead.Autos != null && qrlead.Autos.Count((QRFrontDoor.Auto x) => x.AutoPolicy_Id == autoPolicy.Id) > 0)
					{
						autos = qrlead.Autos.Select((QRFrontDoor.Auto x) => x.ToQRDesktop()).ToList<Auto>();
					}
					else
					{
						autos = QRFrontDoorClient.GetAutosList(autoPolicy.Id);
					}
				}
				catch
				{
					// Any loading failure records a zero-premium quote for the carrier with a
					// timeout message, then returns without quoting.
					AgencyUser quotingAgencyUser = CF.GetQuotingAgencyUser();
					if (submission.FormType == FormType.Auto)
					{
						CarrierLoginInfo carrierLogins = LoginToolBox.GetCarrierLogins(submission.CarrierName, quotingAgencyUser.EmailAddress, autoPolicy?.GarageState?.ToUpper(), false, "Auto");
						// The quote is recorded only when the auto policy loaded with a non-zero
						// id; the franchise id is set only when the carrier login's access list is
						// 'FRANCHISE'.
						if (autoPolicy.Id != 0)
						{
							AutoQuote.SetQuote(new AutoQuote
							{
								User_Id = quotingAgencyUser.Id,
								AgencyUser_Id = quotingAgencyUser.AgencyUser_Id,
								Agency_Id = QRGlobals.agency.Agency_Id,
								SiteName = submission.CarrierName,
								AutoPolicy_Id = autoPolicy.Id,
								BotSubmission_Id = submission.Id,
								FranchiseService_Id = (((carrierLogins != null) ? carrierLogins.UserAccessList : null) == "FRANCHISE") ? QRGlobals.agency.FranchiseService_Id : Guid.Empty,
								Vip = false,
								VirtualBot = QRGlobals.IsVirtualBot,
								ExecutionType = ExecutionType.Bot,
								Premium = 0.0,
								PremiumText = string.Format("{0:C}", 0)
							}, "Timeout while retrieving lead information.");
						}
					}
					else if (ho.Id != 0)
					{
						// Home submissions get the same zero-premium record against the property,
						// with the login lookup keyed on the state and the form type abbreviation.
						CarrierLoginInfo carrierLogins2 = LoginToolBox.GetCarrierLogins(submission.CarrierName, quotingAgencyUser.EmailAddress, ho?.State?.ToUpper(), false, HO.GetFormTypeAbbreviation(ho?.FormType));
						Quote.SetQuote(ho, new PropertyQuote
						{
							User_Id = quotingAgencyUser.Id,
							AgencyUser_Id = quotingAgencyUser.AgencyUser_Id,
							Agency_Id = QRGlobals.agency.Agency_Id,
							DatabaseName = QRGlobals.agency.DatabaseName,
							SiteName = submission.CarrierName,
							Property_Id = ho.Id,
							FormType = ho.FormType.ToFormType(),
							BotSubmission_Id = submission.Id,
							FranchiseService_Id = (((carrierLogins2 != null) ? carrierLogins2.UserAccessList : null) == "FRANCHISE") ? QRGlobals.agency.FranchiseService_Id : Guid.Empty,
							Vip = false,
							VirtualBot = QRGlobals.IsVirtualBot,
							ExecutionType = ExecutionType.Bot,
							Premium = 0.0,
							PremiumText = string.Format("{0:C}", 0)
						}, "", "Timeout while retrieving lead information.");
					}
					return;
				}
				// Submissions with priority above 1 get stale dates repaired first: an invalid or
				// past effective date becomes today, and an invalid current expiration, or one
				// where CF.GetDaysDifferenceFromDate is below -30, is set equal to the effective
				// date.
				if (submission.Priority > 1)
				{
					if (submission.FormType == FormType.Auto)
					{
						if (string.IsNullOrWhiteSpace(autoPolicy.EffectiveDate) || !CF.IsDate(autoPolicy.EffectiveDate) || CF.DateIsPast(autoPolicy.EffectiveDate))
						{
							autoPolicy.EffectiveDate = DateTime.Now.ToString("MM/dd/yyyy");
						}
						if (string.IsNullOrWhiteSpace(autoPolicy.CurrentExpirationDate) || !CF.IsDate(autoPolicy.CurrentExpirationDate) || CF.GetDaysDifferenceFromDate(autoPolicy.CurrentExpirationDate) < -30)
						{
							autoPolicy.CurrentExpirationDate = autoPolicy.EffectiveDate;
						}
					}
					else
					{
						if (string.IsNullOrWhiteSpace(ho.PolicyEffectiveDate) || !CF.IsDate(ho.PolicyEffectiveDate) || CF.DateIsPast(ho.PolicyEffectiveDate))
						{
							// When a past purchase date is still flagged as a new purchase, the
							// property is switched to existing and insured before its date moves.
							if (CF.DateIsPast(ho.PurchaseDate) && ho.NewPurchase == "Yes")
							{
								ho.NewPurchase = "No";
								ho.CurrentlyInsured = "Yes";
							}
							if (ho.PolicyEffectiveDate == ho.PropertyCurrentPolicyExpDate)
							{
								ho.PropertyCurrentPolicyExpDate = DateTime.Now.ToString("MM/dd/yyyy");
							}
							ho.PolicyEffectiveDate = DateTime.Now.ToString("MM/dd/yyyy");
						}
						if (string.IsNullOrWhiteSpace(ho.PropertyCurrentPolicyExpDate) || !CF.IsDate(ho.PropertyCurrentPolicyExpDate) || CF.GetDaysDifferenceFromDate(ho.PropertyCurrentPolicyExpDate) < -30)
						{
							// Setting the expiration to the effective date is paired with marking
							// the property insured with no lapses.
							ho.CurrentlyInsured = "Yes";
							ho.AnyLapses = "No";
							ho.PropertyCurrentPolicyExpDate = ho.PolicyEffectiveDate;
						}
					}
				}
				// From here each submission is normalised as in RunClient, so a date set to today
				// above can still move to tomorrow when CF.DateIsPastOrAfter5PM rejects it.
				if (!client.International && !string.IsNullOrWhiteSpace(client.Zip) && client.Zip.Length > 5)
				{
					client.Zip = client.Zip.Substring(0, 5);
				}
				if (submission.FormType == FormType.Auto)
				{
					if (string.IsNullOrWhiteSpace(autoPolicy.EffectiveDate) || CF.DateIsPastOrAfter5PM(autoPolicy.EffectiveDate))
					{
						DateTime value = DateTime.Now.AddDays(1.0);
						if (autoPolicy.EffectiveDate == autoPolicy.CurrentExpirationDate)
						{
							autoPolicy.CurrentExpirationDate = value.ToString("MM/dd/yyyy");
						}
						autoPolicy.EffectiveDate = value.ToString("MM/dd/yyyy");
					}
				}
				else
				{
					if (!string.IsNullOrWhiteSpace(ho.Zip) && ho.Zip.Length > 5)
					{
						ho.Zip = ho.Zip.Substring(0, 5);
					}
					if (string.IsNullOrWhiteSpace(ho.PolicyEffectiveDate) || CF.DateIsPastOrAfter5PM(ho.PolicyEffectiveDate))
					{
						DateTime value2 = DateTime.Now.AddDays(1.0);
						if (ho.PolicyEffectiveDate == ho.PropertyCurrentPolicyExpDate)
						{
							ho.PropertyCurrentPolicyExpDate = value2.ToString("MM/dd/yyyy");
						}
						ho.PolicyEffectiveDate = value2.ToString("MM/dd/yyyy");
					}
					if (string.IsNullOrWhiteSpace(ho.CoverageA) && !string.IsNullOrWhiteSpace(ho.SquareFeet) && CF.IsNumeric(ho.SquareFeet))
					{
						// The Coverage A formula comes from the remote quote options and falls
						// back to 'Standard' when absent.
						string text = XMLClass.GetNodeValue(QRGlobals.RemoteQuoteFile, "Options/CovAFormula");
						if (string.IsNullOrWhiteSpace(text) || text == "NoFile")
						{
							text = "Standard";
						}
						ho.CoverageA = this.GetCoverageBasedOnQualityGrade(ho.SquareFeet, text);
					}
					// '-1' in these year and floor fields is cleared to an empty string before
					// quoting.
					if (ho.YearBuilt == "-1")
					{
						ho.YearBuilt = "";
					}
					if (ho.UpdateRoofYear == "-1")
					{
						ho.UpdateRoofYear = "";
					}
					if (ho.WaterHeaterYear == "-1")
					{
						ho.WaterHeaterYear = "";
					}
					if (ho.UpdateElectricalYear == "-1")
					{
						ho.UpdateElectricalYear = "";
					}
					if (ho.UpdateHeatingYear == "-1")
					{
						ho.UpdateHeatingYear = "";
					}
					if (ho.UpdatePlumbingYear == "-1")
					{
						ho.UpdatePlumbingYear = "";
					}
					if (ho.Carpet == "-1")
					{
						ho.Carpet = "";
					}
					if (ho.Hardwood == "-1")
					{
						ho.Hardwood = "";
					}
					if (ho.Tile == "-1")
					{
						ho.Tile = "";
					}
					if (ho.Vinyl == "-1")
					{
						ho.Vinyl = "";
					}
					if (ho.Marble == "-1")
					{
						ho.Marble = "";
					}
					if (ho.Laminate == "-1")
					{
						ho.Laminate = "";
					}
					if (ho.Terrazzo == "-1")
					{
						ho.Terrazzo = "";
					}
					// The property's RCE list is loaded into shared state and the shared RCE value
					// is cleared, so nothing from an earlier submission carries into this run.
					QRGlobals.PropertyRCEList = QRFrontDoorClient.GetPropertyRCEs(QRGlobals.agency.DatabaseName, ho.Id);
					QRGlobals.RCEValue = "";
				}
				this.lblRemoteQuoteStatus.Text = "Confirming Internet Stability";
				// Waits, pumping UI messages, until a connection is reported; this wait has no
				// time limit.
				while (!CF.IsConnectedToInternet())
				{
					Application.DoEvents();
				}
				this.lblRemoteQuoteStatus.Text = "Running " + submission.CarrierName;
				// The timeout sums match RunClient, using the auto MFA list for auto; for home the
				// 2 RCE minutes are added only when AllowRCE is true, otherwise RCE is turned off
				// for this run.
				TimeSpan timeSpan = QRGlobals.TimeoutLimit;
				BrowserType browserType;
				if (submission.FormType == FormType.Auto)
				{
					browserType = CF.GetBrowserTypeForAuto(submission.CarrierName);
					if (QRGlobals.MFAAutoCarrierList.Contains(submission.CarrierName))
					{
						timeSpan += TimeSpan.FromMinutes(6.0);
					}
				}
				else
				{
					browserType = CF.GetBrowserTypeForHome(submission.CarrierName);
					if (QRGlobals.MFAHomeCarrierList.Contains(submission.CarrierName))
					{
						timeSpan += TimeSpan.FromMinutes(6.0);
					}
					if (ho.RCE)
					{
						if (XMLClass.GetBooleanNodeValue(QRGlobals.RemoteQuoteFile, "Options/AllowRCE"))
						{
							timeSpan += TimeSpan.FromMinutes(2.0);
						}
						else
						{
							ho.RCE = false;
						}
					}
					if (submission.CarrierName == "Citizens Policy Center" || submission.CarrierName == "Safepoint")
					{
						timeSpan += TimeSpan.FromMinutes(2.0);
					}
				}
				// Any browser and driver of the chosen type are terminated before the run starts.
				BrowserKiller.TerminateDriverAndBrowser(browserType);
				// For auto either kill box enables the timer; for home only chkIEKiller does.
				using (((submission.FormType == FormType.Auto && this.chkAutoIEKiller.Checked) || this.chkIEKiller.Checked) ? BrowserKiller.CreateBrowserKillTimer(timeSpan, browserType) : null)
				{
					if (submission.FormType == FormType.Auto)
					{
						this.RunHFAutoClients(submission.CarrierName, client, ho, autoPolicy, list, autos);
					}
					else
					{
						this.RunHFClients(submission.CarrierName, client, ho);
					}
				}
				// QRGlobals.TimedOut is read after the run; on a timeout the submission is marked
				// 'Time out' and a record with the computed minutes and lead details is added.
				if (QRGlobals.TimedOut)
				{
					QRFrontDoorClient.UpdateBotSubmission(new BotSubmissionUpdate
					{
						Id = submission.Id,
						QuotingPC = QRGlobals.PCName,
						Status = "Time out"
					});
					// The submitted time uses the invariant culture and is then lower-cased, so
					// the AM/PM marker is stored in lower case.
					QuoteTimeout quoteTimeout = new QuoteTimeout
					{
						Lead_Id = submission.LeadId,
						CarrierName = submission.CarrierName,
						NameFirst = client.NameFirst,
						NameLast = client.NameLast,
						Submitter = submission.SubmitterEmail,
						DateSubmitted = submission.Submitted.ToString("M/d/yyyy h:mm:ss tt", CultureInfo.InvariantCulture).ToLowerInvariant(),
						QuotingPC = submission.QuotingPC,
						NumberOfMinutes = timeSpan.TotalMinutes.ToString(),
						QRVersionPC = QRGlobals.QRVersionLocal,
						QRVersionAvailable = QRGlobals.agency.BelmeRoVersion,
						QRId = QRGlobals.agency.QRId,
						Agency_Id = QRGlobals.agency.Agency_Id,
						QuotingState = ((submission.FormType == FormType.Auto) ? autoPolicy.GarageState : ho.State),
						LineOfBusiness = ((submission.FormType == FormType.Auto) ? QRFrontDoor.LineOfBusiness.Auto : QRFrontDoor.LineOfBusiness.Home)
					};
					QRFrontDoorClient.AddQuoteTimeout(quoteTimeout);
				}
				// The same promotion as in RunClient, applied once per submission whether or not
				// it timed out.
				if (client.LeadStatus == "New Lead" || client.LeadStatus == "Verified")
				{
					client.LeadStatus = "Quoted";
					int id = client.Id;
					QRFrontDoorClient.UpdateStatus("Quoted", id.ToString());
				}
			}
		}

		/// <summary>
		/// Builds drivers from the driver list box: each item's text before the first '-' is
		/// reduced to digits, so '7 - John' gives 7, and fetched by id; items with no digits or an
		/// unknown id are skipped.
		/// </summary>
		private List<Driver> GetDriversList()
		{
			List<Driver> list = new List<Driver>();
			for (int i = 0; i < this.lstDrivers.Items.Count; i = checked(i + 1))
			{
				string[] array = this.lstDrivers.Items[i].ToString().Split(new char[]
				{
					'-'
				});
				if (array.Length != 0 && !string.IsNullOrEmpty(CF.GetNumbersOnly(array[0])))
				{
					int id = CF.ConvertStringToInteger(CF.GetNumbersOnly(array[0]));
					Driver driverById = QRFrontDoorClient.GetDriverById(id);
					// A one-tick wait separates consecutive server lookups.
					CF.WaitUsingTicks(1);
					if (driverById != null)
					{
						list.Add(driverById);
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Queues the current home lead only when its critical property items are complete, loading
		/// the bot carriers first if none are checked.
		/// </summary>
		private void btnHandsFreeAdd_Click(object sender, EventArgs e)
		{
			if (!this.AreCriticalPropertyQuoteItemsComplete(true))
			{
				return;
			}
			if (this.clbAvailablePropertyCarriers.CheckedItems.Count == 0)
			{
				this.LoadQuoteBotCarriers(true);
			}
			this.AddToQ();
			// Activates the start button whenever the queue holds any lead.
			if (this.lstQueueLeads.Items.Count > 0)
			{
				this.btnStartHandsFree.Enabled = true;
				this.btnStartHandsFree.BackColor = Color.DodgerBlue;
				this.btnStartHandsFree.ForeColor = Color.White;
				this.btnStartHandsFree.Font = new Font("Serif", 10f, FontStyle.Bold);
			}
		}

		/// <summary>
		/// Builds the carrier string from the selected sites, warns about MFA setup, then saves the
		/// lead and its queue entry.
		/// </summary>
		private void AddToQ()
		{
			string text = "";
			List<string> list = new List<string>();
			checked
			{
				for (int i = 0; i < this.lstSelectedSites.Items.Count; i++)
				{
					string item = this.lstSelectedSites.Items[i].ToString();
					list.Add(item);
				}
				// This only warns: the user may open the account manager, but queuing continues
				// either way.
				if (list.Any((string x) => QRGlobals.MFAHomeCarrierList.Contains(x)) && !QRGlobals.User.IsMfaReady())
				{
					if (MessageBox.Show("One or more of the carriers you've selected requires MFA." + Environment.NewLine + Environment.NewLine + "The BelmeRo account, " + QRGlobals.User.EmailAddress + ", is missing information to quote MFA carriers. A BelmeRo MFA preference (this is different from carrier preference) and either a text ready phone or email are needed." + Environment.NewLine + Environment.NewLine + "Would you like to complete this information now?", "Complete Account Information for MFA Quoting", MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						using (FormAgencyUserManager formAgencyUserManager = new FormAgencyUserManager())
						{
							formAgencyUserManager.ShowDialog(this);
						}
					}
				}
				// Sites the server does not list as quotable on the lead's home line are dropped
				// and the selected order is kept; ['A', 'B', 'C'] with only A and C quotable gives
				// 'A*C'.
				List<string> source = QRFrontDoorClient.GetQuotableSitesForLead(QRGlobals.agency.Agency_Id.ToString(), QRGlobals.client.Id, QRFrontDoor.LineOfBusiness.Home, true);
				list = list.Where((string x) => source.Any((string y) => y == x)).ToList<string>();
				text = string.Join("*", list);
				if (text.Length > 0)
				{
					// The client is saved before the queue entry, and the list box changes only
					// when SaveQItem returns non-zero.
					if (this.SaveClient(new string[0]))
					{
						int num = QRFrontDoorClient.SaveQItem(text, QRGlobals.client.Id.ToString());
						if (num != 0)
						{
							try
							{
								// Remove first so a lead queued twice appears once.
								this.lstQueueLeads.Items.Remove(QRGlobals.client.Id.ToString() + " - " + QRGlobals.client.NameFirst + " " + QRGlobals.client.NameLast);
							}
							catch
							{
							}
							this.lstQueueLeads.Items.Add(QRGlobals.client.Id.ToString() + " - " + QRGlobals.client.NameFirst + " " + QRGlobals.client.NameLast);
						}
					}
					else
					{
						MessageBox.Show(this, "SaveClient to HandsFree", "Error");
					}
				}
				else
				{
					MessageBox.Show(this, "None of the carriers selected are available to run in HandsFREE.", "Carrier selection", MessageBoxButtons.OK);
				}
				// The selection is cleared in every branch.
				this.lstQueueLeads.ClearSelected();
			}
		}

		/// <summary>
		/// Removes the selected home lead from the server queue, using the id before the first '-',
		/// then from the list, and sets the start button to match whether any leads remain.
		/// </summary>
		private void btnHandsFreeRemove_Click(object sender, EventArgs e)
		{
			string text = null;
			if (this.lstQueueLeads.SelectedItem != null)
			{
				text = this.lstQueueLeads.SelectedItem.ToString();
			}
			if (text != null)
			{
				string text2 = text.Split(new char[]
				{
					'-'
				})[0].Trim();
				if (!string.IsNullOrEmpty(text2))
				{
					QRFrontDoorClient.RemoveFromQueue(text2);
				}
			}
			this.lstQueueLeads.Items.Remove(this.lstQueueLeads.SelectedItem);
			if (this.lstQueueLeads.Items.Count > 0)
			{
				this.btnStartHandsFree.Enabled = true;
				this.btnStartHandsFree.BackColor = Color.DodgerBlue;
				this.btnStartHandsFree.ForeColor = Color.White;
				this.btnStartHandsFree.Font = new Font("Serif", 10f, FontStyle.Bold);
				return;
			}
			this.btnStartHandsFree.Enabled = false;
			this.btnStartHandsFree.BackColor = Color.Gainsboro;
			this.btnStartHandsFree.ForeColor = Color.DimGray;
			this.btnStartHandsFree.Font = new Font("Serif", 8f, FontStyle.Regular);
		}

		/// <summary>
		/// Queues the current auto lead unless the duplicate-VIN check says to stop, loading the
		/// auto carriers first if none are checked.
		/// </summary>
		private void btnAutoHandsFreeAdd_Click(object sender, EventArgs e)
		{
			if (this.CheckForDuplicateVehicleVINs(QRGlobals.AutosList, true))
			{
				return;
			}
			if (this.clbAutoAvailableCarriers.CheckedItems.Count == 0)
			{
				this.LoadQuoteBotCarriersAuto(true);
			}
			this.AddAutoToQ();
			if (this.lstAutoQueuedLeads.Items.Count > 0)
			{
				this.btnAutoStartHandsFree.Enabled = true;
				this.btnAutoStartHandsFree.BackColor = Color.DodgerBlue;
				this.btnAutoStartHandsFree.ForeColor = Color.White;
				this.btnAutoStartHandsFree.Font = new Font("Serif", 10f, FontStyle.Bold);
			}
		}

		/// <summary>
		/// Returns true when queuing should stop, which is when repeated VINs exist and either
		/// prompt is false or the user answers No; blank VINs are ignored.
		/// </summary>
		private bool CheckForDuplicateVehicleVINs(List<Auto> autosList, bool prompt = true)
		{
			List<string> list = new List<string>();
			foreach (Auto auto in autosList)
			{
				if (!string.IsNullOrWhiteSpace(auto.VIN))
				{
					list.Add(auto.VIN);
				}
			}
			int num = 0;
			List<string> list2 = list.Distinct<string>().ToList<string>();
			using (List<string>.Enumerator enumerator = list2.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					string item = enumerator.Current;
					// Each distinct VIN is counted case-insensitively, and only counts above 1 add
					// to num; two equal VINs make num 2.
					int num2 = list.Count((string i) => i.Equals(item, StringComparison.InvariantCultureIgnoreCase));
					if (num2 > 1)
					{
						num = checked(num + num2);
					}
				}
			}
			if (num > 0)
			{
				string text = "Duplicate VIN numbers entered for the vehicles. This may cause issues when quoting. Would you still like to continue?";
				if (!prompt)
				{
					return true;
				}
				if (MessageBox.Show(this, text, "Duplicate VINs", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Auto counterpart of AddToQ: the same filtering, '*' joining and save order, on the auto
		/// line with SaveAutoQItem and the auto queue list.
		/// </summary>
		private void AddAutoToQ()
		{
			string text = "";
			List<string> list = new List<string>();
			checked
			{
				for (int i = 0; i < this.lstSelectedSitesAuto.Items.Count; i++)
				{
					string item = this.lstSelectedSitesAuto.Items[i].ToString();
					list.Add(item);
				}
				if (list.Any((string x) => QRGlobals.MFAHomeCarrierList.Contains(x)) && !QRGlobals.User.IsMfaReady())
				{
					if (MessageBox.Show("One or more of the carriers you've selected requires MFA." + Environment.NewLine + Environment.NewLine + "The BelmeRo account, " + QRGlobals.User.EmailAddress + ", is missing information to quote MFA carriers. A BelmeRo MFA preference (this is different from carrier preference) and either a text ready phone or email are needed." + Environment.NewLine + Environment.NewLine + "Would you like to complete this information now?", "Complete Account Information for MFA Quoting", MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						using (FormAgencyUserManager formAgencyUserManager = new FormAgencyUserManager())
						{
							formAgencyUserManager.ShowDialog(this);
						}
					}
				}
				List<string> source = QRFrontDoorClient.GetQuotableSitesForLead(QRGlobals.agency.Agency_Id.ToString(), QRGlobals.client.Id, QRFrontDoor.LineOfBusiness.Auto, true);
				list = list.Where((string x) => source.Any((string y) => y == x)).ToList<string>();
				text = string.Join("*", list);
				if (text.Length > 0)
				{
					if (this.SaveClient(new string[0]))
					{
						int num = QRFrontDoorClient.SaveAutoQItem(text, QRGlobals.client.Id.ToString());
						if (num != 0)
						{
							try
							{
								this.lstAutoQueuedLeads.Items.Remove(QRGlobals.client.Id.ToString() + " - " + QRGlobals.client.NameFirst + " " + QRGlobals.client.NameLast);
							}
							catch
							{
							}
							this.lstAutoQueuedLeads.Items.Add(QRGlobals.client.Id.ToString() + " - " + QRGlobals.client.NameFirst + " " + QRGlobals.client.NameLast);
						}
					}
					else
					{
						MessageBox.Show(this, "SaveClient to Auto HandsFree", "Error");
					}
				}
				else
				{
					MessageBox.Show(this, "None of the carriers selected are available to run in HandsFREE.", "Carrier selection", MessageBoxButtons.OK);
				}
				this.lstAutoQueuedLeads.ClearSelected();
			}
		}

		/// <summary>
		/// Auto counterpart of the home remove handler, using RemoveAutoFromQueue and the auto
		/// start button.
		/// </summary>
		private void btnAutoHandsFreeRemove_Click(object sender, EventArgs e)
		{
			string text = null;
			string text2 = null;
			if (this.lstAutoQueuedLeads.SelectedItem != null)
			{
				text = this.lstAutoQueuedLeads.SelectedItem.ToString();
			}
			if (text != null)
			{
				string[] array = text.Split(new char[]
				{
					'-'
				});
				text2 = array[0].Trim();
				if (!string.IsNullOrEmpty(text2))
				{
					QRFrontDoorClient.RemoveAutoFromQueue(text2);
				}
			}
			this.lstAutoQueuedLeads.Items.Remove(this.lstAutoQueuedLeads.SelectedItem);
			if (this.lstAutoQueuedLeads.Items.Count > 0)
			{
				this.btnAutoStartHandsFree.Enabled = true;
				this.btnAutoStartHandsFree.BackColor = Color.DodgerBlue;
				this.btnAutoStartHandsFree.ForeColor = Color.White;
				this.btnAutoStartHandsFree.Font = new Font("Serif", 10f, FontStyle.Bold);
				return;
			}
			this.btnAutoStartHandsFree.Enabled = false;
			this.btnAutoStartHandsFree.BackColor = Color.Gainsboro;
			this.btnAutoStartHandsFree.ForeColor = Color.DimGray;
			this.btnAutoStartHandsFree.Font = new Font("Serif", 8f, FontStyle.Regular);
		}
	}
}
