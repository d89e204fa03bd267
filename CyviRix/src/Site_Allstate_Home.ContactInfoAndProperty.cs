/*
 * Fills two pages of a home insurance quote web flow through the shared browser wrapper:
 * ContactInfo enters contact and prior-address fields, and Property enters occupancy, protective
 * devices, household and dwelling details. Both methods follow one pattern. Each shows a status in
 * infoBox and logs its start, fills fields once behind a visited flag, then either clicks Continue
 * (hands-free) or leaves that to the user. Each then polls until the page's marker fields
 * disappear or a global NextSite/CancelQuoting flag is set. A helper reporting "NoPage" ends a
 * method early, and an empty return string means the page was left normally. Input values such as
 * phoneNumber, yearsAtAddress and coverageA are fields of the class that these methods read and,
 * for some, overwrite.
 */
using System;
using OpenQA.Selenium;
using System.Linq;
using System.Security.Policy;
using System.Windows.Forms;
using System.Diagnostics;

namespace CyviRix
{
	public sealed partial class Site_Allstate_Home : Automation.WebSitePropertyCarrier
	{

		/// <summary>
		/// Fills the contact page, handles the optional existing-customer list, and blocks until
		/// the contact page is gone. Returns "" on normal exit and "Closed Unexpectedly" when a
		/// field helper reports "NoPage". Returns "NoPage" when a button click during customer
		/// selection reports it.
		/// </summary>
		string ContactInfo()
		{

			infoBox.Update(browser.SafehWnd(), "Contact Info Page", LogFileName);
			Logging.writeLog("Method: ContactInfo Start", LogFileName);

			// The visited flag is set before any field is touched, so a second call skips all data
			// entry and only repeats the continue-and-wait steps. A fill that returned early is
			// therefore never retried either.
			if (!ContactInfoVisited)
			{
				ContactInfoVisited = true;

				// Phone and email are optional; a blank value leaves the page's field as it was.
				if(!string.IsNullOrWhiteSpace(phoneNumber))
                {
					infoBox.Update(browser.SafehWnd(), "Setting Phone Number", LogFileName);
					if (browser.TextBoxByIdSetByValueWithAngularJS("HO_Contact_Phone", phoneNumber, new[] {"Highlight", "NoRegEx","FireJQBlur"}) == "NoPage") return "Closed Unexpectedly";
				}

                if (!string.IsNullOrWhiteSpace(client.EmailAddress))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Email", LogFileName);
					if (browser.TextBoxByIdSetByValueWithAngularJS("HO_Contact_Email", client.EmailAddress, new[] { "Highlight", "NoRegEx", "Click", "Blur" }) == "NoPage") return "Closed Unexpectedly";
				}
				
				infoBox.Update(browser.SafehWnd(), "Setting Years at Current Address", LogFileName);
				// The years value is passed as the option to select, and the same string is
				// compared below, so both must match the page's wording for the previous-address
				// block to line up with what the page shows.
				if (browser.SelectListByIdSetBySelection("HO_Contact_Years", yearsAtAddress, new[] { "Highlight", "NoRegEx", "ForceChangeById" }) == "NoPage") return "Closed Unexpectedly";

				// Only these two shorter residence spans lead to the previous-address block; any
				// other value, including empty, skips it.
				if (yearsAtAddress == "Less than 2 Years" || yearsAtAddress == "Between 2 and 5 Years")
				{
					infoBox.Update(browser.SafehWnd(), "Setting Previous Address Line 1", LogFileName);
					// Address lines go through CF.RemoveSpecialCharacters, while city and ZIP are
					// sent unchanged.
					if (browser.TextBoxByIdSetByValueWithAngularJS("HO_Contact_Previous_Address_Line_1", CF.RemoveSpecialCharacters(previousAddress), new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

					if (!string.IsNullOrWhiteSpace(previousAddress2))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Previous Address Line 2", LogFileName);
						if (browser.TextBoxByIdSetByValueWithAngularJS("HO_Contact_Previous_Apt", CF.RemoveSpecialCharacters(previousAddress2), new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
					}

					// State is chosen before city, following the field order on the page.
					infoBox.Update(browser.SafehWnd(), "Setting Previous State", LogFileName);
					if (browser.SelectListByIdSetBySelection("HO_Contact_Previous_State", previousState, new[] { "Highlight", "NoRegEx", "ForceChangeById" }) == "NoPage") return "Closed Unexpectedly";

					infoBox.Update(browser.SafehWnd(), "Setting Previous City", LogFileName);
					if (browser.TextBoxByIdSetByValueWithAngularJS("HO_Contact_Previous_City", previousCity, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

					infoBox.Update(browser.SafehWnd(), "Setting Previous ZIP", LogFileName);
					if (browser.TextBoxByIdSetByValueWithAngularJS("HO_Contact_Previous_Zip", previousZip, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
				}

			}

			// In hands-free mode the code clicks Continue itself; otherwise it only prompts and
			// relies on the user to click.
			if (handsFree)
			{
				infoBox.Update(browser.SafehWnd(), "Clicked Continue Button", LogFileName);
				if (browser.ButtonByIdClick("HO_ContinueBtn", new[] { "NoRegEx", "Highlight" }) == "NoPage") return "Closed Unexpectedly";
			}
			else
			{
				infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Continue", LogFileName, true);
			}
			// Polls until the phone field is gone, the existing-customer radio appears, or a
			// global flag asks to move on or cancel. CheckForError runs on each pass, so a page
			// error is handled while waiting.
			while (browser.TextBoxByIdExists("HO_Contact_Phone") && !browser.RadioButtonByIdExists("HO_FEM_partyIdSelected_0") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
			{
				CheckForError();
				CF.WaitUsingTicks(.1);
			}


			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
			// The customer-match list only appears when the site finds existing customers; without
			// it this block is skipped and the second wait loop handles the page change.
			if (browser.RadioButtonByIdExists("HO_FEM_partyIdSelected_0"))
            {
				
                // Any exception in here, such as fewer than two matching tables on the page, is
                // discarded and the method falls through to the final wait loop.
                try
				{
					// The XPath search is done on the concrete browser types; a wrapper of any
					// other type matches no case and nothing is selected.
					switch (browser)
					{
						case Automation.AutomateChrome chrome:
							// Takes the second table with this class, not the first; the radio
							// inputs inside it are the selectable customer rows.
							var table = chrome.FindElementsByXPath("//table[@class=\"table table--responsive aia__listViewTable\"]")[1];
							var rows = table.FindElements(By.CssSelector("input[type='radio']"));
							// A single radio is left alone. With two or more, hands-free mode
							// picks the first row, so three rows leads to rows[0] being clicked.
							if(rows.Count > 1)
                            {
								if (handsFree)
								{
									infoBox.Update(browser.SafehWnd(), "Selecting Customer", LogFileName);
									rows[0].Click();
									// The save button is preferred when present; otherwise the
									// regular Continue button submits the choice.
									if (browser.ButtonByIdExists("HO_FEM_saveButton"))
									{
										if (browser.ButtonByIdClick("HO_FEM_saveButton", new[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";
									}
									else
									{

										if (browser.ButtonByIdClick("HO_ContinueBtn", new[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";
									}

								}
								else
								{
									// Manual mode leaves the choice to the user; the wait loop
									// below moves on only after they act.
									infoBox.Update(browser.SafehWnd(), "Select an existing customer or select 'Customer Not Found' to create a new application.", LogFileName, true);
								}
							}
							
							break;
						// Same steps as the Chrome case. table and rows reuse the variables
						// declared there, since both cases share one switch scope.
						case Automation.AutomateEdge edge:
							table = edge.FindElementsByXPath("//table[@class=\"table table--responsive aia__listViewTable\"]")[1];
							rows = table.FindElements(By.CssSelector("input[type='radio']"));
							if (rows.Count > 1)
							{
								if (handsFree)
								{
									infoBox.Update(browser.SafehWnd(), "Selecting Customer", LogFileName);
									rows[0].Click();
									if (browser.ButtonByIdExists("HO_FEM_saveButton"))
									{
										if (browser.ButtonByIdClick("HO_FEM_saveButton", new[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";
									}
									else
									{

										if (browser.ButtonByIdClick("HO_ContinueBtn", new[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";
									}

								}
								else
								{
									infoBox.Update(browser.SafehWnd(), "Select an existing customer or select 'Customer Not Found' to create a new application.", LogFileName, true);
								}
							}
							
							break;
					}
                }
				catch
				{ }
            }

			// This second wait has no customer-radio exit, so it holds until the phone field is
			// gone or a global flag is set. It polls with a longer wait than the first loop.
			while (browser.TextBoxByIdExists("HO_Contact_Phone") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
			{
				CheckForError();
				CF.WaitUsingTicks(1);
			}

			Logging.writeLog("Method: ContactInfo End", LogFileName);
			return "";
		}
		/// <summary>
		/// Fills the property page across its tabs, then continues and waits for the page to
		/// change. The tabs are property, protective devices, household, and either replacement
		/// cost or declared dwelling. Returns "" on normal exit, "Closed Unexpectedly" on "NoPage",
		/// and "1" when the occupant count comes out as zero.
		/// </summary>
		string Property()
		{
			infoBox.Update(browser.SafehWnd(), "Property Page", LogFileName);
			Logging.writeLog("Method: Property Start", LogFileName);

			// As in ContactInfo, the flag is set first, so re-entry only repeats the
			// continue-and-wait steps.
			if (!PropertyVisited)
			{
				PropertyVisited = true;

				infoBox.Update(browser.SafehWnd(), "Opening Property To Be Insured Tab", LogFileName);
				// Tab-opening clicks ignore their return value, so a missing tab does not stop the
				// method here; the field calls that follow report "NoPage" if the page is gone.
				browser.DivByTextClick("Property To Be Insured", new[] { "NoRegEx" });

				infoBox.Update(browser.SafehWnd(), "Setting Primary or Secondary residence?", LogFileName);
				// usageType holds a full radio element id, so it is clicked directly rather than
				// built from a prefix.
				if (browser.RadioButtonByIdClick(usageType, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

				infoBox.Update(browser.SafehWnd(), "Setting Is this property under Construction?", LogFileName);
				// underConstruction is appended as the id suffix, so "Yes" gives
				// "radio_QuoteOrPolicy.DwellCourseOfConstructionInd__Yes". The same value drives
				// the completion-date branch below.
				if (browser.RadioButtonByIdClick("radio_QuoteOrPolicy.DwellCourseOfConstructionInd__" + underConstruction, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

				if (underConstruction == "Yes")
                {
					// Hands-free mode uses the policy effective date as the completion date.
					// Manual mode replaces it with whatever the user types, with no format check.
					string constructionDateToUse = policyEffectiveDate;
					if (!handsFree)
					{
						infoBox.Update(browser.SafehWnd(), "Please enter Estimated Date of Completion of property under Construction", LogFileName, true);
						var FormFix = new FormFixEntry(new[] { "" });
						FormFix.txtMessage.Text = "Estimated Date of Completion";
						FormFix.lblEntry.Text = "Enter in MM/YYYY format:";
						FormFix.TopMost = true;
						// ShowDialog blocks until the user closes the form, so the text read on
						// the next line is the final entry.
						FormFix.ShowDialog();
						constructionDateToUse = FormFix.txtEntry.Text;
						FormFix = null;
					}
					infoBox.Update(browser.SafehWnd(), "Setting Estimated Date of Completion", LogFileName);
					if (browser.TextBoxByIdSetByValueWithAngularJS("HO_Property_Estimated_Completion_Date", constructionDateToUse, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
				}

				infoBox.Update(browser.SafehWnd(), "Setting Is the building constructed on a solid and continuous foundation?", LogFileName);
				if (browser.RadioButtonByIdClick(solidFoundationId, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

				// solidFoundationId is a radio id; any id containing "No" means the foundation is
				// not solid and a description is entered.
				if (solidFoundationId.Contains("No"))
				{
					var use = ho.FoundationType;
					// Any foundation type mentioning a crawl space is reduced to exactly "Crawl
					// Space" before entry.
					if (use.Contains("Crawl Space")) use = "Crawl Space";

					infoBox.Update(browser.SafehWnd(), "Setting Foundation Type", LogFileName);
					if (browser.TextBoxByIdSetByValueWithAngularJS("HO_Property_Dwell_FoundationDesc", use, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
				}

				infoBox.Update(browser.SafehWnd(), "Setting Original Owner?", LogFileName);
				if (browser.RadioButtonByIdClick("radio_QuoteOrPolicy.DwellOriginalOwnerInd__" + originalOwner, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

				infoBox.Update(browser.SafehWnd(), "Setting Purchase Date", LogFileName);
				// The same purchaseDate value fills both the purchase date and move-in date
				// fields.
				if (browser.TextBoxByIdSetByValueWithAngularJS("HO_Property_Purchase_Date", purchaseDate, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

				infoBox.Update(browser.SafehWnd(), "Setting Move-In Date", LogFileName);
				if (browser.TextBoxByIdSetByValueWithAngularJS("HO_Property_Dwell_Move_In_Date", purchaseDate, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

				infoBox.Update(browser.SafehWnd(), "Setting Market Value", LogFileName);
				if (browser.TextBoxByIdSetByValueWithAngularJS("HO_Property_Dwell_Market_Value", marketValue, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

				infoBox.Update(browser.SafehWnd(), "Setting Is there any business or professional activity at this residence or at any additional premises owned by the applicant? ", LogFileName);
				if (browser.RadioButtonByIdClick(business, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

				infoBox.Update(browser.SafehWnd(), "Setting Is any type of heating device used in place of or to supplement the original heating system, e.g. woodstove, space heaters, etc?  ", LogFileName);
				if (browser.RadioButtonByIdClick(secondaryHeating, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

				infoBox.Update(browser.SafehWnd(), "Setting Is the residence to be insured located on a farm ?", LogFileName);
				if (browser.RadioButtonByIdClick(farm, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

				infoBox.Update(browser.SafehWnd(), "Setting Number of Mortgages", LogFileName);
				if (browser.SelectListByIdSetBySelection("HO_Property_Mortgages", mortgage, new[] { "Highlight", "NoRegEx", "ForceChangeById" }) == "NoPage") return "Closed Unexpectedly";

				// The premium question is answered only when there is exactly one mortgage and
				// billing goes to the mortgage holder.
				if (mortgage == "1")
				{
					if (ho.BillTo == "Mortgage Billed")
					{
						infoBox.Update(browser.SafehWnd(), "Will the applicant be paying the new business premium?", LogFileName);
						if (browser.RadioButtonByIdClick("radio_QuoteOrPolicy.AdditionalInterestAdditionalInterestInfo.PayingNBPremiumInd1", new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
					}
				}
				// The renewal notice radio is conditional on the page, so it is checked for before
				// clicking.
				if(browser.RadioButtonByIdExists("Lbl_QuoteOrPolicy.AdditionalInterestAdditionalInterestInfo.RenewalPremiumSentInd__Yes"))
                {
					infoBox.Update(browser.SafehWnd(), "Will the renewal premium notices be sent to the applicant?", LogFileName);
					if (browser.RadioButtonByIdClick("Lbl_QuoteOrPolicy.AdditionalInterestAdditionalInterestInfo.RenewalPremiumSentInd__Yes", new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
				}

				infoBox.Update(browser.SafehWnd(), "Opening Protective Devices Tab", LogFileName);
				browser.SpanByTextClick("Protective Devices", new[] { "NoRegEx" });

				// Each protective-device checkbox is ticked only when its matching input is set;
				// none of these steps untick a box.
				if (ho.underwriting.FireExtinguisher)
				{
					infoBox.Update(browser.SafehWnd(), "Setting Fire Extinguisher", LogFileName);
					if (browser.CheckBoxByIdCheck("HO_Property_device1", new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
				}
				if (!string.IsNullOrWhiteSpace(smokeAlarm) || !string.IsNullOrWhiteSpace(fireAlarm))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Smoke Alarm", LogFileName);
					if (browser.CheckBoxByIdCheck(smokeAlarm, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
				}
				if (!string.IsNullOrWhiteSpace(fireAlarm))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Fire Alarm", LogFileName);
					if (browser.CheckBoxByIdCheck(fireAlarm, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
				}
				// Sprinklers are set only when ho.RCE is also true, in addition to a non-blank
				// sprinklers id.
				if (!string.IsNullOrWhiteSpace(sprinklers) && ho.RCE)
				{
					infoBox.Update(browser.SafehWnd(), "Setting Sprinklers", LogFileName);
					if (browser.CheckBoxByIdCheck(sprinklers, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
				}
				if (ho.underwriting.Deadbolts)
				{
					infoBox.Update(browser.SafehWnd(), "Setting DeadBolts", LogFileName);
					if (browser.CheckBoxByIdCheck("HO_Property_device2", new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
				}
				if (!string.IsNullOrWhiteSpace(burglarAlarm))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Burglar Alarm", LogFileName);
					if (browser.CheckBoxByIdCheck(burglarAlarm, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";

				}
				// Storm shutters count as present for any opening protection value other than
				// blank or "Unknown or None".
				if (!string.IsNullOrWhiteSpace(ho.OpeningProtection) && ho.OpeningProtection != "Unknown or None")
				{
					infoBox.Update(browser.SafehWnd(), "Setting Storm Shutters", LogFileName);
					if (browser.CheckBoxByIdCheck("HO_Property_device3", new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
				}


				infoBox.Update(browser.SafehWnd(), "Opening Household Information Tab", LogFileName);
				browser.SpanByTextClick("Household Information", new[] { "NoRegEx" });

				infoBox.Update(browser.SafehWnd(), "Setting Highest Level of Education Completed ", LogFileName);
				if (browser.SelectListByIdSetBySelection("HO_Property_Education", education, new[] { "Highlight", "NoRegEx", "ForceChangeById" }) == "NoPage") return "Closed Unexpectedly";

				// Only the Yes radio is ever clicked; a non-smoking household leaves the page's
				// current choice.
				if (ho.Smokers)
				{
					infoBox.Update(browser.SafehWnd(), "Setting Does anyone in the Household smoke?  ", LogFileName);
					if (browser.RadioButtonByIdClick("radio_QuoteOrPolicy.HomeLineBusinessSmokerInHouseholdInd_HO_Property_Smoke_Yes", new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
				}

				if (!handsFree)
				{
					infoBox.Update(browser.SafehWnd(), "Please enter the Number of Occupants including Children", LogFileName, true);
					FormFixEntry FormFix = new FormFixEntry(new[] { "" });
					FormFix.txtMessage.Text = "Number of Occupants including Children";
					FormFix.lblEntry.Text = "";
					FormFix.TopMost = true;
					FormFix.ShowDialog();
					// The entry is passed through CF.GetNumbersOnly before it is stored, and the
					// same call feeds the zero check below.
					householdNumber = CF.GetNumbersOnly(FormFix.txtEntry.Text);
					FormFix = null;
				}
				else
				{
					// Hands-free mode derives occupants from the applicants: both co-applicant
					// names present gives "2", otherwise "1". The chosen number is recorded in
					// pqMessages.
					if (!string.IsNullOrWhiteSpace(coAppFirstName) && !string.IsNullOrWhiteSpace(coAppLastName)) householdNumber = "2";
					else householdNumber = "1";
					pqMessages += "In order to get a premium, 'Number of Occupants including Children' was set to " + householdNumber + " in Allstate." + Environment.NewLine;
				}
				// A zero count ends the method here and returns "1" to the caller, before the
				// occupant field or any later tab is filled.
				if (CF.GetNumbersOnly(householdNumber) == "0") return "1";
				infoBox.Update(browser.SafehWnd(), "Setting Number of Occupants including Children ", LogFileName);
				if (browser.TextBoxByIdSetByValueWithAngularJS("HO_Property_number_of_occupants", householdNumber, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

				if (!handsFree)
				{
					infoBox.Update(browser.SafehWnd(), "Please select the Total Vehicles in the Household", LogFileName, true);
					SetCoordinates();
					// The combo box lists the page's own vehicle options, read from the select, so
					// the user picks from values the page offers; "1" is preselected.
					CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
					CB.txtMessage.Text = "Select the Total Vehicles in the Household";
					CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("HO_Property_Vehicles");
					CB.lblEntry.Text = "Total Vehicles in the Household:";
					CB.cboComboBox.SelectedItem = "1";
					CB.TopMost = true;
					CB.ShowDialog();

					// Text is read after the dialog closes, which picks up the final selection.
					totalVehicles = CB.cboComboBox.Text;
				}

				else
				{
					totalVehicles = "1";
				}

				infoBox.Update(browser.SafehWnd(), "Setting Total Vehicles in the Household", LogFileName);
				if (browser.SelectListByIdSetBySelection("HO_Property_Vehicles", totalVehicles, new[] { "Highlight", "NoRegEx", "ForceChangeById" }) == "NoPage") return "Closed Unexpectedly";

				infoBox.Update(browser.SafehWnd(), "Setting Number of Dogs kept on the premises", LogFileName);
				if (browser.SelectListByIdSetBySelection("HO_Property_Dogs", amountOfDogs, new[] { "Highlight", "NoRegEx", "ForceChangeById" }) == "NoPage") return "Closed Unexpectedly";

				// Breed selects are numbered from 1, so the first dog fills "HO_Property_Dog_1".
				// One select is filled per entry in Dogs, mapped through GetDogBreed, whatever
				// number amountOfDogs holds.
				if (amountOfDogs != "0")
				{
					int i = 1;
					foreach (string breed in Dogs)
					{
						var useThisBreed = GetDogBreed(breed);
						infoBox.Update(browser.SafehWnd(), "Setting Dog", LogFileName);
						if (browser.SelectListByIdSetBySelection("HO_Property_Dog_" + i.ToString(), useThisBreed, new[] { "Highlight", "NoRegEx", "ForceChangeById" }) == "NoPage") return "Closed Unexpectedly";
						i += 1;
					}
				}

				infoBox.Update(browser.SafehWnd(), "Opening Estimated Replacement Cost Tab", LogFileName);
				browser.SpanByTextClick("Estimated Replacement Cost", new[] { "NoRegEx" });

				// With RCE enabled, the dwelling amount comes from a replacement-cost estimate.
				// Otherwise the declared dwelling details are entered one by one and coverageA is
				// used as already set.
				if (ho.RCE)
				{
					// A non-empty result from QRGlobals.GetRCEAmountAll is used directly as
					// coverageA; an empty one triggers a new estimate.
					var AllRCE = QRGlobals.GetRCEAmountAll(CarrierName, "MSB", browser.SafehWnd(), handsFree);

					if (string.IsNullOrEmpty(AllRCE))
					{
						// RCEValue is cleared first so a value left from an earlier run can't be
						// taken as this estimate's result.
						QRGlobals.RCEValue = "";

						infoBox.Update(browser.SafehWnd(), "Clicked Order RCT", LogFileName);
						if (browser.SpanByTextClick("Order RCT", new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

						CF.WaitUsingTicks(5);

						// The estimate runs in the same browser with this quote's data. The using
						// block disposes it even when StartRCE throws, and errors are written to
						// both logs and not rethrown.
						using (var MSB = new Site_MSB_RCE(quoteRush, browser, CarrierName, LogFileName, client, ho, handsFree, browserType))
						{
							try
							{
								MSB.StartRCE();
							}
							catch (Exception ex)
							{
								Logging.writeLog("Error occurred in " + MSB.CarrierName + " and recorded to the " + MSB.LogFileName + " Log File", "QuoteRush");
								Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, MSB.LogFileName);
							}
						}

						infoBox.Update(browser.SafehWnd(), "RCE Complete.", LogFileName);
						// The estimate is passed through CF.RoundUp with 1000 before use; if no
						// value came back, coverageA keeps its earlier value.
						if (!string.IsNullOrEmpty(QRGlobals.RCEValue)) coverageA = CF.RoundUp(QRGlobals.RCEValue, 1000);
					}
					else
					{
						coverageA = AllRCE;
					}

					CF.WaitUsingTicks(5);

					infoBox.Update(browser.SafehWnd(), "Setting Dwelling Coverage Amount", LogFileName);
					if (browser.TextBoxByIdSetByValueWithAngularJS("HO_DwellCoverage_amt", coverageA, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
					// The roof year is only rewritten when the page's current value differs from
					// roofYear.
					if (browser.TextBoxByIdGetValue("HO_Property_year_roof") != roofYear)
					{
						infoBox.Update(browser.SafehWnd(), "Setting Year Roof Installed", LogFileName);
						if (browser.TextBoxByIdSetByValueWithAngularJS("HO_Property_year_roof", roofYear, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
					}
				}
				else
				{
					infoBox.Update(browser.SafehWnd(), "Opening Declared Dwelling Information Tab", LogFileName);
					browser.SpanByTextClick("Declared Dwelling Information", new[] { "NoRegEx" });

					// The fixed wait and WaitForSpinner give the opened tab time to load before
					// its fields are filled.
					CF.WaitUsingTicks(2);
					WaitForSpinner();

					infoBox.Update(browser.SafehWnd(), "Setting Dwelling Coverage Amount", LogFileName);
					if (browser.TextBoxByIdSetByValueWithAngularJS("HO_DwellCoverage_amt", coverageA, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

					infoBox.Update(browser.SafehWnd(), "Setting Construction Type", LogFileName);
					if (browser.SelectListByIdSetBySelection("HO_Property_construction_type", constructionType, new[] { "Highlight", "NoRegEx", "ForceChangeById" }) == "NoPage") return "Closed Unexpectedly";

					infoBox.Update(browser.SafehWnd(), "Setting Year Roof Installed", LogFileName);
					if (browser.TextBoxByIdSetByValueWithAngularJS("HO_Property_year_roof", roofYear, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

					infoBox.Update(browser.SafehWnd(), "Setting Roof Geometry", LogFileName);
					if (browser.SelectListByIdSetBySelection("HO_Property_roof_geometry", roofGeometry, new[] { "Highlight", "NoRegEx", "ForceChangeById" }) == "NoPage") return "Closed Unexpectedly";

					if (!string.IsNullOrWhiteSpace(impactResistantRoof))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Roof Geometry", LogFileName);
						if (browser.SelectListByIdSetBySelection("HO_Property_hail_resistant", impactResistantRoof, new[] { "Highlight", "NoRegEx", "ForceChangeById" }) == "NoPage") return "Closed Unexpectedly";
					}

					if (ho.StructureType.Contains("Townhouse"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Is the residence a Townhouse?", LogFileName);
						if (browser.RadioButtonByIdClick("radio_townHouse_Yes", new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
					}

					infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName);
					if (browser.TextBoxByIdSetByValueWithAngularJS("HO_Property_year_Built", ho.YearBuilt, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

					infoBox.Update(browser.SafehWnd(), "Setting External Wall Type", LogFileName);
					if (browser.SelectListByIdSetBySelection("HO_Property_External_Wall_type", wallType, new[] { "Highlight", "NoRegEx", "ForceChangeById" }) == "NoPage") return "Closed Unexpectedly";

					// Roof type and number of families are filled only when their select exists on
					// the page.
					if(browser.SelectListByIdExists("HO_Property_Roof_type"))
                    {
						infoBox.Update(browser.SafehWnd(), "Setting Roof Type", LogFileName);
						if (browser.SelectListByIdSetBySelection("HO_Property_Roof_type", roofType, new[] { "Highlight", "NoRegEx", "ForceChangeById" }) == "NoPage") return "Closed Unexpectedly";
					}
                    if (browser.SelectListByIdExists("HO_Property_num_families"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Number of Families", LogFileName);
                        if (browser.SelectListByIdSetBySelection("HO_Property_num_families", families, new[] { "Highlight", "NoRegEx", "ForceChangeById" }) == "NoPage") return "Closed Unexpectedly";
                    }

					infoBox.Update(browser.SafehWnd(), "Setting Number of Stories", LogFileName);
					if (browser.SelectListByIdSetBySelection("HO_Property_num_Stories", stories, new[] { "Highlight", "NoRegEx", "ForceChangeById" }) == "NoPage") return "Closed Unexpectedly";

					infoBox.Update(browser.SafehWnd(), "Setting Total Living Area", LogFileName);
					if (browser.TextBoxByIdSetByValueWithAngularJS("HO_Property_bldgArea", ho.SquareFeet, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

					infoBox.Update(browser.SafehWnd(), "Setting Foundation Type", LogFileName);
					if (browser.SelectListByIdSetBySelection("HO_Property_Foundation_Type", foundation, new[] { "Highlight", "NoRegEx", "ForceChangeById" }) == "NoPage") return "Closed Unexpectedly";
					
					if(!string.IsNullOrWhiteSpace(garage))
                    {
						infoBox.Update(browser.SafehWnd(), "Setting Garage", LogFileName);
						if (browser.SelectListByIdSetBySelection("HO_Property_Garage", garage, new[] { "Highlight", "NoRegEx", "ForceChangeById" }) == "NoPage") return "Closed Unexpectedly";
					}

					infoBox.Update(browser.SafehWnd(), "Setting Fireplace", LogFileName);
					if (browser.SelectListByIdSetBySelection("HO_Property_firePlace", fireplace, new[] { "Highlight", "NoRegEx", "ForceChangeById" }) == "NoPage") return "Closed Unexpectedly";

					infoBox.Update(browser.SafehWnd(), "Setting Bathroom Type", LogFileName);
					if (browser.SelectListByIdSetBySelection("HO_bathroom_quality_0", fullBathroomType, new[] { "Highlight", "NoRegEx", "ForceChangeById" }) == "NoPage") return "Closed Unexpectedly";

					infoBox.Update(browser.SafehWnd(), "Setting Bathroom Quantity", LogFileName);
					if (browser.SelectListByIdSetBySelection("HO_bathroom_quantity_0", fullBathroomQuantity, new[] { "Highlight", "NoRegEx", "ForceChangeById" }) == "NoPage") return "Closed Unexpectedly";

                    // A half bath needs a second bathroom row. Clicking the add icon creates the
                    // fields with suffix _1 that are filled next. This step is skipped when the
                    // type is empty or the quantity is "0".
                    if (!string.IsNullOrEmpty(halfBathroomType) && halfBathroomQuantity != "0")
                    {
                        browser.DivByIdClick("HO_bathroom_AddIcon");

                        infoBox.Update(browser.SafehWnd(), "Setting Bathroom Type", LogFileName);
                        if (browser.SelectListByIdSetBySelection("HO_bathroom_quality_1", halfBathroomType, new[] { "Highlight", "NoRegEx", "ForceChangeById" }) == "NoPage") return "Closed Unexpectedly";

                        infoBox.Update(browser.SafehWnd(), "Setting Bathroom Quantity", LogFileName);
                        if (browser.SelectListByIdSetBySelection("HO_bathroom_quantity_1", halfBathroomQuantity, new[] { "Highlight", "NoRegEx", "ForceChangeById" }) == "NoPage") return "Closed Unexpectedly";

                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Kitchen Type", LogFileName);
					if (browser.SelectListByIdSetBySelection("HO_kitchen_quality_0", kitchenType, new[] { "Highlight", "NoRegEx", "ForceChangeById" }) == "NoPage") return "Closed Unexpectedly";

					infoBox.Update(browser.SafehWnd(), "Setting Kitchen Quantity", LogFileName);
					if (browser.SelectListByIdSetBySelection("HO_kitchen_quantity_0", kitchenQuantity, new[] { "Highlight", "NoRegEx", "ForceChangeById" }) == "NoPage") return "Closed Unexpectedly";
				}
			}

			// Same finish as ContactInfo: hands-free mode clicks Continue, while manual mode waits
			// for the user.
			if (handsFree)
			{
				infoBox.Update(browser.SafehWnd(), "Clicked Next Button", LogFileName);
				if (browser.ButtonByIdClick("HO_ContinueBtn", new[] { "NoRegEx", "Highlight" }) == "NoPage") return "Closed Unexpectedly";
			}
			else
			{
				infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Continue", LogFileName, true);
			}
			// The page counts as still shown while either the vehicles select or the dwelling
			// coverage box is present. The loop also stops on the global next-site or cancel
			// flags.
			while ((browser.SelectListByIdExists("HO_Property_Vehicles") || browser.TextBoxByIdExists("HO_DwellCoverage_amt")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
			{
				CheckForError();
				CF.WaitUsingTicks(1);
			}
			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
			Logging.writeLog("Method: Property End", LogFileName);
			return "";
		}
	}
}
