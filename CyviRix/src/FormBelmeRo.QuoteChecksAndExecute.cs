	/*
	 * Checks a lead and launches a property quote run from the form. The property button handler
	 * may first promote a "New Lead" to "Verified" and offer replacement cost on contents. It then
	 * runs the property checks, may load carriers, and asks the user to accept the terms. After
	 * that it calls ExecuteProperty under the form's `executing` flag. ExecuteProperty saves the
	 * client and trims ZIP codes, then keeps the execute and hands-free buttons disabled while
	 * runSites2 runs. Two flood check methods walk the same validation: one stops at the first
	 * failure and shows a dialog, the other collects failures silently into a list.
	 */
	using Newtonsoft.Json;
	using OpenQA.Selenium;
	using OpenQA.Selenium.Chrome;
	using RestSharp;
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.IO;
	using System.Linq;
	using System.Windows.Forms;

	namespace CyviRix
	{
		public partial class FormBelmeRo : Form
		{
			/// <summary>
			/// Returns false at the first failed check, usually after showing a message. The order
			/// is: agency "NoQuoting" service, missing agency, missing user (with one login
			/// attempt), names, field validation of the three sections, then yes/no confirmations.
			/// Only a No answer on a confirmation stops the run.
			/// </summary>
			private bool AreCriticalFloodQuoteItemsComplete(bool HandsFree = false, bool QuoteBot = false)
			{
				// This test carries its own null guard, so a null agency skips it and is rejected
				// silently by the next check.
				if (QRGlobals.agency != null && QRGlobals.agency.AgencyServices.Any(x => x.Name == "NoQuoting"))
				{
					MessageBox.Show(this, noQuotingText, "Unauthorized Quoting");
					return false;
				}
				if (QRGlobals.agency == null)
					return false;
				if (QRGlobals.User == null)
				{
					// Logging in may set QRGlobals.User, so it is read again; the checks go on
					// only if the login produced a user.
					BelmeRoLogin(false);
					if (QRGlobals.User == null)
						return false;
				}

				// IsNullOrEmpty lets whitespace-only names through this check.
				if (string.IsNullOrEmpty(txtNameFirst.Text) || string.IsNullOrEmpty(txtNameLast.Text))
				{
					MessageBox.Show(this, "A Client First and Last Name is Required. If Entity is not an individual add First and Last Name for future lookup.",
						"Missing Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return false;
				}

				// This runs before the client tab is validated, so GetInvalidFields sees the
				// fields as they are after this call.
				ProcessMailingAddress();

				//check that client tab fields are filled in and valid
				var InvalidXMLFields = GetInvalidFields(tabPageClient);
				if (InvalidXMLFields.Count > 0)
				{
					// The user is switched to the failing tab, and the message lists each invalid
					// field on its own line.
					tabControlMain.SelectedIndex = tabControlMain.TabPages.IndexOf(tabPageClient);
					tabControlMain.TabPages["tabPageClient"].Parent.Select();
					MessageBox.Show(this, $"{InvalidXMLFields.Count} invalid field(s) in the Client Section.{Environment.NewLine}" +
						"Please fill and/or correct the following field(s) from the Client Section." + Environment.NewLine + Environment.NewLine + string.Join(Environment.NewLine, InvalidXMLFields),
						"Invalid Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return false;
				}

				//check that property address/construction info is filled in and valid
				var InvalidXMLFields2 = GetInvalidFields(flpPropertyInfo);
				// The property and construction panels are merged so one message covers both
				// sections.
				InvalidXMLFields2.AddRange(GetInvalidFields(flpConstructionInfo));
				if (InvalidXMLFields2.Count > 0)
				{
					tabControlMain.SelectedIndex = tabControlMain.TabPages.IndexOf(tabPageProperty);
					tabControlMain.TabPages["tabPageProperty"].Parent.Select();
					MessageBox.Show(this, $"{InvalidXMLFields2.Count} invalid field(s) in the Property Address/Construction Section(s).{Environment.NewLine}" +
						"Please fill and/or correct the following field(s) from the Property Address/Construction Section(s)." + Environment.NewLine + Environment.NewLine + string.Join(Environment.NewLine, InvalidXMLFields2),
						"Invalid Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return false;
				}

				var InvalidXMLFields3 = GetInvalidFields(tabPageFloodPolicy);
				if (InvalidXMLFields3.Count > 0)
				{
					// The flood policy page belongs to tabControlFlood, not tabControlMain.
					tabControlFlood.SelectedIndex = tabControlFlood.TabPages.IndexOf(tabPageFloodPolicy);
					tabControlFlood.TabPages["tabPageFloodPolicy"].Parent.Select();
					MessageBox.Show(this, $"{InvalidXMLFields3.Count} invalid field(s) in the Flood Section.{Environment.NewLine}" +
						"Please fill and/or correct the following field(s) from the Flood Section." + Environment.NewLine + Environment.NewLine + string.Join(Environment.NewLine, InvalidXMLFields3),
						"Invalid Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return false;
				}

				// This is only a warning: answering Yes continues with the remaining checks.
				if (CF.HasSpecialCharacters(txtNameFirst.Text) || CF.HasSpecialCharacters(txtNameLast.Text) || CF.HasSpecialCharacters(txtNameMiddle.Text) ||
					CF.HasSpecialCharacters(txtCoApplicantNameFirst.Text) || CF.HasSpecialCharacters(txtCoApplicantNameLast.Text) || CF.HasSpecialCharacters(txtCoApplicantNameMiddle.Text))
				{
					if (MessageBox.Show(this, $"The client or coapplicant has special characters in their name. " +
						$"This may cause issues when quoting on the carrier sites.{Environment.NewLine}Would you like to continue?",
						"Verify Names", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
					{
						return false;
					}
				}

				// Each of the four age checks is independent and skips a blank date. For example,
				// a date 17 years back prompts here, and Yes moves on to the over-120 check.
				if (!string.IsNullOrWhiteSpace(txtDateOfBirth.Text) && CF.GetYearsDifferenceFromDate(txtDateOfBirth.Text) < 18)
				{
					if (MessageBox.Show(this, $"The applicant is under 18 years old.\r\nThe date of birth entered in BelmeRo is {txtDateOfBirth.Text}{Environment.NewLine}Is this correct?",
						"Verify Date of Birth", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
					{
						return false;
					}
				}

				if (!string.IsNullOrWhiteSpace(txtDateOfBirth.Text) && CF.GetYearsDifferenceFromDate(txtDateOfBirth.Text) > 120)
				{
					if (MessageBox.Show(this, $"The applicant is over 120 years old.\r\nThe date of birth entered in BelmeRo is {txtDateOfBirth.Text}{Environment.NewLine}Is this correct?",
						"Verify Date of Birth", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
					{
						return false;
					}
				}

				if (!string.IsNullOrWhiteSpace(txtCoApplicantDateOfBirth.Text) && CF.GetYearsDifferenceFromDate(txtCoApplicantDateOfBirth.Text) < 18)
				{
					if (MessageBox.Show(this, $"The co-applicant is under 18 years old.\r\nThe date of birth entered in BelmeRo is {txtCoApplicantDateOfBirth.Text}{Environment.NewLine}Is this correct?",
						"Verify Date of Birth", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
					{
						return false;
					}
				}

				if (!string.IsNullOrWhiteSpace(txtCoApplicantDateOfBirth.Text) && CF.GetYearsDifferenceFromDate(txtCoApplicantDateOfBirth.Text) > 120)
				{
					if (MessageBox.Show(this, $"The co-applicant is over 120 years old.\r\nThe date of birth entered in BelmeRo is {txtCoApplicantDateOfBirth.Text}{Environment.NewLine}Is this correct?",
						"Verify Date of Birth", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
					{
						return false;
					}
				}

				// Only values above 9999 open the editor, so 12000 prompts and 9999 does not. The
				// value is never blocked. An edited entry is stripped to its digits, and a cleared
				// entry leaves the original value in place.
				if (!string.IsNullOrWhiteSpace(txtSquareFeet.Text) && CF.ConvertStringToInteger(txtSquareFeet.Text) > 9999)
				{
					using (var form = new FormFixEntry())
					{
						form.StartPosition = FormStartPosition.CenterParent;
						form.txtMessage.Text = $"The Square Footage amount entered is high. Please verify the Square Footage is accurate and if you would like to change it, please update it now.";
						form.txtEntry.Text = txtSquareFeet.Text;
						form.lblEntry.Text = "Square Footage:";
						form.TopMost = true;
						form.StartPosition = FormStartPosition.CenterParent;
						form.ShowDialog(this);
						if (!string.IsNullOrEmpty(form.txtEntry.Text))
							txtSquareFeet.Text = CF.GetNumbersOnly(form.txtEntry.Text);
					}
				}

				// An address with any lowercase letter or an apostrophe is treated as possibly
				// unverified. For example, "12 Main St" prompts but "12 MAIN ST" does not.
				// Answering No opens the property tab.
				if (!string.IsNullOrWhiteSpace(txtPropertyAddress.Text) &&
					(txtPropertyAddress.Text.ToUpper() != txtPropertyAddress.Text || txtPropertyAddress.Text.Contains("'")))
				{
					if (MessageBox.Show(this, $"It appears that you may not have verified the property address with BelmeRo. It is highly recommended to verify the address with BelmeRo in order to avoid potential carrier issues." +
						$"{Environment.NewLine}{Environment.NewLine}Do you want to run the quote anyway?", "Verify Address", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
					{
						tabControlMain.SelectedIndex = tabControlMain.TabPages.IndexOf(tabPageProperty);
						tabControlMain.TabPages["tabPageProperty"].Parent.Select();
						return false;
					}
				}

				if (chkMailingInternational.Checked)
				{
					if (!string.IsNullOrWhiteSpace(cboMailingCountry.Text))
					{
						var mailingCountry = cboMailingCountry.Text.ToUpper().Trim();
						// The country is upper-cased and trimmed first, so an entry of "usa "
						// matches "USA".
						if (mailingCountry == "US" || mailingCountry == "USA" || mailingCountry == "UNITED STATES" || mailingCountry == "UNITED STATES OF AMERICA")
						{
							if (MessageBox.Show(this, "It appears that you may have entered a United States mailing address, even though you've indicated it's an international mailing address." +
								$"{Environment.NewLine}{Environment.NewLine}Do you want to run the quote anyway?", "Verify Address", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
							{
								tabControlMain.SelectedIndex = tabControlMain.TabPages.IndexOf(tabPageClient);
								tabControlMain.TabPages["tabPageClient"].Parent.Select();
								return false;
							}
						}
					}
				}
				// This is reached only when every check passed or the user confirmed each warning.
				return true;
			}

			/// <summary>
			/// Shows no dialogs and makes no login attempt; it gathers every failure instead of
			/// stopping at the first. It covers only the authorization, name and field checks, not
			/// the name-character, age, square footage or address prompts. An empty list means
			/// those checks passed.
			/// </summary>
			private List<string> AreCriticalFloodQuoteItemsCompleteGetList(bool prompt)
			{
				var invalidItems = new List<string>();
				// At most one of "Unauthorized Quoting" and "No Agency" can be added, because the
				// first needs a non-null agency.
				if (QRGlobals.agency != null && QRGlobals.agency.AgencyServices.Any(x => x.Name == "NoQuoting"))
					invalidItems.Add("Unauthorized Quoting");

				if (QRGlobals.agency == null)
					invalidItems.Add("No Agency");

				if (QRGlobals.User == null)
					invalidItems.Add("Invalid User");

				if (string.IsNullOrEmpty(txtNameFirst.Text) || string.IsNullOrEmpty(txtNameLast.Text))
					invalidItems.Add("First and Last Name not set.");

				// ProcessMailingAddress still runs here, as in the dialog variant, before the
				// client fields are checked.
				ProcessMailingAddress();

				//check that client tab fields are filled in and valid
				var InvalidXMLFields = GetInvalidFields(tabPageClient);
				if (InvalidXMLFields.Count > 0)
					invalidItems.AddRange(InvalidXMLFields);

				//check that property address/construction info is filled in and valid
				var InvalidXMLFields2 = GetInvalidFields(flpPropertyInfo);
				InvalidXMLFields2.AddRange(GetInvalidFields(flpConstructionInfo));
				if (InvalidXMLFields2.Count > 0)
					invalidItems.AddRange(InvalidXMLFields2);

				var InvalidXMLFields3 = GetInvalidFields(tabPageFloodPolicy);
				if (InvalidXMLFields3.Count > 0)
					invalidItems.AddRange(InvalidXMLFields3);

				return invalidItems;
			}

			/// <summary>
			/// Returns true only when the user answers Yes.
			/// </summary>
			internal bool AgreeToTermsAndCondition(string buttonText)
			{
				if (MessageBox.Show(this, $"By clicking {buttonText}, you agree to all Terms and Conditions for the carriers selected to quote. This includes any disclosure agreements." +
					$"\r\nPlease make sure to check any underwriting conditions on the BelmeRo underwriting tab for anything that may impact eligibilty.\r\n\r\nDo you agree?", "Terms and Conditions", MessageBoxButtons.YesNo) == DialogResult.Yes)
					return true;
				else
					return false;
			}

			/// <summary>
			/// Lists each selected auto site that also appears in AutoCarriersWithDisclosure, in
			/// that collection's order. A site selected twice is listed twice. With no match, no
			/// dialog appears and the result is true.
			/// </summary>
			internal bool AgreeToTermsAndConditionsAuto(string buttonText)
			{
				try
				{
					var sites = lstSelectedSitesAuto.Items.Cast<string>().ToList();
					var sb = new System.Text.StringBuilder();
					foreach (var item in AutoCarriersWithDisclosure)
					{
						foreach (var site in sites)
						{
							if (site == item)
								sb.AppendLine("-" + item);
						}
					}
					if (sb.Length > 0)
					{
						if (MessageBox.Show(this, $"By clicking {buttonText}, you agree to all Terms and Conditions for the carriers selected to quote.\r\n" +
							$"\r\nThis includes any Disclosure agreements for the carriers and gives permission to the carriers to run reports such as credit history, insurance score, and driver and vehicle reports." +
							$" For specific information on each carrier's disclosure, please visit the site and read the disclosure to the client.\r\nThis includes the following selected carriers:\r\n\r\n" +
							$"{sb.ToString()}\r\nDo you agree?", "Terms and Conditions", MessageBoxButtons.YesNo) == DialogResult.Yes)
							return true;
						else
							return false;
					}
				}
				catch { }
				// Also reached when the try block throws, because the empty catch swallows the
				// error, so any failure here counts as agreement.
				return true;
			}

			private void btnExecuteProperty_Click(object sender, EventArgs e)
			{
				// The status is saved locally and sent through UpdateStatus before any validation,
				// so it stays "Verified" even if a later check stops the run.
				if (cboStatus.Text == "New Lead")
				{
					cboStatus.Text = "Verified";
					cboStatus.Refresh();
					QRGlobals.client.LeadStatus = cboStatus.Text;
					CyviRix.EllaNia.QRFrontDoorClient.UpdateStatus("Verified", QRGlobals.client.Id.ToString());
				}
				CheckForACV();
				if (!AreCriticalPropertyQuoteItemsComplete())
					return;
				// With no property carriers checked, LoadQuoteBotCarriers(true) runs before the
				// terms prompt.
				if (clbAvailablePropertyCarriers.CheckedItems.Count == 0)
					LoadQuoteBotCarriers(true);
				PromptInfoBoxExplanationIfNeeded();
				if (!AgreeToTermsAndCondition("Execute"))
					return;
				try
				{
					btnStartHandsFree.Enabled = false;
					btnStartHandsFree.Text = "Working...";
					// DoEvents repaints the "Working..." label but can also process queued clicks,
					// which is why the `executing` flag guards the run.
					Application.DoEvents();
					if (executing == false)
					{
						executing = true;
						ExecuteProperty();
						// The flag is cleared here only on a normal return; the catch clears it
						// when ExecuteProperty throws.
						executing = false;
					}
					else
					{
						MessageBox.Show(this, "There is a current Quote Running", "Currently Quoting");
					}
				}
				catch (Exception ex)
				{
					executing = false;
					// ExecuteProperty disabled these for its run; the hands-free button is restored in finally.
					btnExecuteProperty.Enabled = true;
					btnExecuteAuto.Enabled = true;
					btnAutoStartHandsFree.Enabled = true;
					MessageBox.Show(this, ex.Message, "Execution Error");
				}
				finally
				{
					// Whatever the outcome, the hands-free button is enabled and highlighted only
					// while queued leads remain.
					if (lstQueueLeads.Items.Count > 0)
					{
						btnStartHandsFree.Enabled = true;
						btnStartHandsFree.BackColor = Color.DodgerBlue;
						btnStartHandsFree.ForeColor = Color.White;
						btnStartHandsFree.Font = new Font("Serif", 10, FontStyle.Bold);
					}
					else
					{
						btnStartHandsFree.Enabled = false;
						btnStartHandsFree.BackColor = Color.Gainsboro;
						btnStartHandsFree.ForeColor = Color.DimGray;
						btnStartHandsFree.Font = new Font("Serif", 8, FontStyle.Regular);
					}
					btnStartHandsFree.Text = "Start HF Quoting";
				}
			}

			/// <summary>
			/// Offers to switch on personal property replacement cost when it is unchecked, unless
			/// the user chose earlier to hide the offer.
			/// </summary>
			private void CheckForACV()
			{
				var file = System.IO.Path.Combine(QRGlobals.SiteOptionsFolder, "BelmeRo.xml");
				// Once "Don't show" is saved to BelmeRo.xml, this prompt is skipped on every
				// later run.
				if (!XMLClass.GetBooleanNodeValue(file, "Options/BelmeRoDontShowACVMessage"))
				{
					if (!chkPersonalPropertyReplacementCost.Checked)
					{
						using (var form = new FormFixComboBox(0, 0, true))
						{
							form.StartPosition = FormStartPosition.CenterParent;
							form.txtMessage.Text = $"Lead does not include Personal Property Replacement Cost.{Environment.NewLine}Do you want to Quote with Replacement Cost on contents?";
							form.cboComboBox.DataSource = yesNoList;
							form.cboComboBox.SelectedItem = "Yes";
							form.chkbxAlwaysUse.Text = "Don't show this message again.";
							form.lblEntry.Text = "Quote with PPRC:";
							form.TopMost = true;
							form.ShowDialog(this);
							// "Yes" is preselected, so closing the dialog without changing it
							// checks the box.
							if (form.cboComboBox.Text == "Yes")
							{
								chkPersonalPropertyReplacementCost.Checked = true;
							}
							// The "don't show" choice is saved whatever was answered in the combo
							// box.
							if (form.chkbxAlwaysUse.Checked)
							{
								XMLClass.AppendXML(file, "Options", "BelmeRoDontShowACVMessage", "true");
							}
						}
					}
				}
			}

			private void ExecuteProperty()
			{
				QRGlobals.CancelQuoting = false;
				// A failed save returns before any button is disabled, so nothing needs restoring.
				if (!SaveClient())
					return;

				// A ZIP+4 such as "12345-6789" becomes "12345". The client ZIP is trimmed only for
				// domestic clients, but the property ZIP is always trimmed.
				if (!QRGlobals.client.International && !string.IsNullOrEmpty(QRGlobals.client.Zip) && QRGlobals.client.Zip.Length > 5)
					QRGlobals.client.Zip = QRGlobals.client.Zip.Substring(0, 5);
				if (!string.IsNullOrEmpty(QRGlobals.ho.Zip) && QRGlobals.ho.Zip.Length > 5)
					QRGlobals.ho.Zip = QRGlobals.ho.Zip.Substring(0, 5);

				btnExecuteProperty.Enabled = false;
				btnExecuteAuto.Enabled = false;
				btnStartHandsFree.Enabled = false;
				btnAutoStartHandsFree.Enabled = false;
				Application.DoEvents();
				// Clearing the selected agent stops an earlier run's choice from carrying over. In
				// multi-user mode FormSelectUser is shown before sites run.
				QRGlobals.SelectedAgent = null;
				if (QRGlobals.MultiUser)
				{
					using (var form = new FormSelectUser())
					{
						form.StartPosition = FormStartPosition.CenterParent;
						form.ShowDialog(this);
					}
				}
				runSites2();

				// These lines are skipped if runSites2 throws; the click handler's catch then
				// re-enables the execute buttons.
				QRGlobals.CancelQuoting = false;
				btnExecuteProperty.Enabled = true;
				btnExecuteAuto.Enabled = true;
				btnStartHandsFree.Enabled = true;
				btnAutoStartHandsFree.Enabled = true;
				QRGlobals.LeadChanged = false;
			}
		}
	}
