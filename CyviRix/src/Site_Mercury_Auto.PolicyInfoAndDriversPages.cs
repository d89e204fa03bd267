using System;
using System.Net.Http;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using System.IO.Compression;

namespace CyviRix {
	public sealed partial class Site_Mercury_Auto : WebSiteAutoCarrier {
		#region Policy Info Page
		//This is the code to Complete the Policy Info Page
		string PolicyInfo() {
			
			//Resetting the Count
			GetElementCount();
			infoBox.Update(browser.SafehWnd(), "Policy Info Page", LogFileName, false);

			// The fields are filled only on the first visit. If the page comes back, for example
			// after a site error, the agent's corrections are kept and only the Next handling
			// below runs again.
			if (!PolicyInfoPageVisited) {
				PolicyInfoPageVisited = true;

				//Setting If the applicant has LESS than 6 months of Length of Residence
				infoBox.Update(browser.SafehWnd(), "Setting Length of Residence at Address", LogFileName);
				// Residence_0 is chosen only above six months, so exactly six months takes the
				// Residence_1 path and needs a previous address.
				if (this.monthsAtAddress > 6 && browser.RadioButtonByIdExists("Residence_0")) {
					if (browser.RadioButtonByIdClick("Residence_0", "Highlight") == "NoPage") return "NoPage";
				}
				else if (browser.RadioButtonByIdExists("Residence_1")) {
					if (browser.RadioButtonByIdClick("Residence_1", "Highlight") == "NoPage") return "NoPage";

					// The previous-address fields are expected to appear once Residence_1 is
					// clicked, so there is a short pause before they are typed into.
					CF.WaitUsingTicks(1);

					//Setting Address 1
					infoBox.Update(browser.SafehWnd(), "Setting Previous Address Line 1", LogFileName);
					if (browser.TextBoxByNameSetValue("AddressLine1", preAddress, "Highlight") == "NoPage") return "NoPage";
					//Setting Address 2
					if (!string.IsNullOrWhiteSpace(preAddress2)) {
						infoBox.Update(browser.SafehWnd(), "Setting Previous Address Line 2", LogFileName);
						if (browser.TextBoxByNameSetValue("AddressLine2", preAddress2, "Highlight") == "NoPage") return "NoPage";
					}
					infoBox.Update(browser.SafehWnd(), "Setting Previous City", LogFileName);
					if (browser.TextBoxByNameSetValue("City", preCity, "Highlight") == "NoPage") return "NoPage";

					// The state list shows full state names, so the stored abbreviation is
					// converted first.
					string statepreAddress = CF.GetStateFromAbrev(preState);
					infoBox.Update(browser.SafehWnd(), "Setting Previous State", LogFileName);
					if (browser.SelectListByNameSetBySelection("State", statepreAddress, "Highlight", "DispatchChange") == "NoPage") return "NoPage";

					//Setting ZIP Code
					infoBox.Update(browser.SafehWnd(), "Setting Previous ZIP Code", LogFileName);
					if (browser.TextBoxByNameSetValue("PolicyInfoDV-AccountInfo2InputSet-CommonAddressInputSet-PostalCode", preZip, "Highlight") == "NoPage") return "NoPage";


					infoBox.Update(browser.SafehWnd(), "Clicked Validate Address", LogFileName);
					// Validate is clicked after every previous-address field has been set, so the
					// address is checked as a whole.
					if (browser.DivByTextClick("Validate", "Highlight") == "NoPage") return "NoPage";



					CF.WaitUsingTicks(2);
				}

				infoBox.Update(browser.SafehWnd(), "Setting E-Policy Type", LogFileName);
				//Selecting E Policy
				if (client.EPolicy && browser.RadioButtonByIdExists("DigitalDiscountFlag_0", "UseRegEx")) {
					// Each E-Sign choice is paired with the matching digital-discount choice: _0
					// goes with _0 when the client takes an e-policy, and _1 goes with _1
					// otherwise. The pause lets the site react before the second click.
					if (browser.RadioButtonByIdClick("ESignDocRequest_0", "Highlight") == "NoPage") return "NoPage";
					CF.WaitUsingTicks(1);

					if (browser.RadioButtonByIdClick("DigitalDiscountFlag_0", "Highlight") == "NoPage") return "NoPage";
					CF.WaitUsingTicks(2);
				}
				else if (browser.RadioButtonByIdExists("DigitalDiscountFlag_0", "UseRegEx")) {
					if (browser.RadioButtonByIdClick("ESignDocRequest_1", "Highlight") == "NoPage") return "NoPage";
					CF.WaitUsingTicks(1);

					if (browser.RadioButtonByIdClick("DigitalDiscountFlag_1", "Highlight") == "NoPage") return "NoPage";
					CF.WaitUsingTicks(2);
				}

				//Setting Residence Type
				infoBox.Update(browser.SafehWnd(), "Setting Residence Type", LogFileName);
				if (browser.SelectListByNameSetBySelection("ResidenceType", residenceType, "Highlight", "DispatchChange") == "NoPage") return "NoPage";

				//Setting Current Policy with Mercury
				if (browser.SelectListByNameExists("CurrentPolicy", "UseRegEx")) {
					List<string> tatAns7 = new List<string> { "Yes-Homeowner", "Yes-Renters", "Yes-Condo", "No" };

					// Hands-free runs always answer "No". Otherwise the agent picks one of the
					// four list texts, so whatever is chosen can be selected by exact text.
					string tatMercuryPolicy = handsFree ? "No" : CustomPromptBox("the applicant currently has a policy with Mercury Insurance Group?", "Mercury Policy?", tatAns7, "No");
					infoBox.Update(browser.SafehWnd(), "Setting Mercury Policy", LogFileName);
					if (browser.SelectListByNameSetBySelection("CurrentPolicy", tatMercuryPolicy, "Highlight", "DispatchChange") == "NoPage") return "NoPage";
				}

				//Setting Type of Term
				infoBox.Update(browser.SafehWnd(), "Setting Term Type", LogFileName);
				if (browser.SelectListByNameSetBySelection("TermType", policyTerm, "Highlight", "DispatchChange") == "NoPage") return "NoPage";

				//Seting Policy Date Effective
				if (browser.TextBoxByNameGetValue("EffectiveDate") != this.policyEffectiveDate) {
					if (browser.TextBoxByNameSetValue("EffectiveDate", this.policyEffectiveDate, "Highlight") == "NoPage") return "NoPage";
				}

				//Select Order Credit
				infoBox.Update(browser.SafehWnd(), "Setting Permission to Pull Credit", LogFileName);
				if (orderCredit == "Yes") {
					if (RadioButtonByIdClick("OrderCredit_0", "Highlight") == "NoPage") return "NoPage";
				}
				else {
					if (RadioButtonByIdClick("OrderCredit_1", "Highlight") == "NoPage") return "NoPage";
				}

				//Setting if Applicant has been insured for the last 6 months
				infoBox.Update(browser.SafehWnd(), "Setting Continuous Insurance for 6 months", LogFileName);
				string continuousInsuranceFor6MonthsKnownStatus;
				// Only a history that mentions "Continuous Insurance" counts as insured for six
				// months. An empty or null history, or any other text, takes the "No" branch.
				if (!string.IsNullOrWhiteSpace(autoPolicy.CurrentlyInsured) && autoPolicy.CurrentlyInsured.Contains("Continuous Insurance")) {
					continuousInsuranceFor6MonthsKnownStatus = "Yes";
					if (RadioButtonByIdClick("InsuredForPastSixMonths_0", "Highlight") == "NoPage") return "NoPage";
					CF.WaitUsingTicks(0.3);
				}
				else {
					continuousInsuranceFor6MonthsKnownStatus = "No";
					if (RadioButtonByIdClick("InsuredForPastSixMonths_1", "Highlight") == "NoPage") return "NoPage";
					CF.WaitUsingTicks(0.3);
				}

				if (continuousInsuranceFor6MonthsKnownStatus == "Yes") {
					//Carrier
					if (browser.SelectListByNameExists("CurrentInsurer")) {
						//If the Current Carrier is not defaulted in, we will try to auto fill it in
						if (!string.IsNullOrWhiteSpace(autoPolicy.CurrentCarrier) &&
							browser.SelectListByNameGetSelection("CurrentInsurer", "UseRegEx") == "<none selected>") {

							//Trying to see if we have the Exact Carrier match
							string ExactCurrentCarrierName = autoPolicy.CurrentCarrier.ToUpper();

							//Solid overrides
							if (ExactCurrentCarrierName.Contains("OTHER")) //If we find OTHER, these is no reason to even try to select it
								ExactCurrentCarrierName = "OTHER";
							else if(ExactCurrentCarrierName == "AAA") //AAA is AAA/AUTO CLUB
								ExactCurrentCarrierName = "AAA/AUTO CLUB";

							infoBox.Update(browser.SafehWnd(), "Selecting Current Carrier from List", LogFileName);
							if (browser.SelectListByNameSetBySelectionPartialMatch("CurrentInsurer", ExactCurrentCarrierName, "Highlight", "DispatchChange") == "NoPage") return "NoPage";
							CF.WaitUsingTicks(0.3);
						}

						//Sees if there is a Question on the Screen to Select the Current Carrier still after Trying to Auto Populate it

						if (browser.SelectListByNameGetSelection("CurrentInsurer", "UseRegEx") == "<none selected>") {
							List<string> carrierOptions = browser.SelectListByNameGetAllSelectionsReturnList("CurrentInsurer", "UseRegEx");

							string valueToSelect = "";
							if (handsFree) {
								valueToSelect = "OTHER";
							}
							else {
								infoBox.Update(browser.SafehWnd(), $"Current Carrier {autoPolicy.CurrentCarrier} in BelmeRo not found. Select Current Carrier From List", LogFileName, true);
								SetCoordinates();
								carrierOptions.Remove("<none selected>");
								CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
								CB.txtMessage.Text = $"Current Carrier {autoPolicy.CurrentCarrier} in BelmeRo not found. Please Select Current Insurance Carrier:";
								CB.cboComboBox.DataSource = carrierOptions;
								CB.lblEntry.Text = "Select Current Insurance Carrier for Current Policy..";
								CB.TopMost = true;
								CB.ShowDialog();
								valueToSelect = CB.cboComboBox.Text;
								CB = null;
							}

							if (browser.SelectListByNameSetBySelection("CurrentInsurer", valueToSelect, "Highlight", "DispatchChange") == "NoPage") return "NoPage";
							CF.WaitUsingTicks(0.5);
						}
					}

					//Time with Carrier
					if (browser.SelectListByNameExists("PriorInsuranceDuration", "UseRegEx")) {
						infoBox.Update(browser.SafehWnd(), "Setting Length of Insurance with Current Carrier", LogFileName);
						if (!string.IsNullOrWhiteSpace(currentLengthOfTimeWithCurrentCarrier)) {
							//If the Currently with Carrier has not Auto Defaulted In
							if (browser.SelectListByNameGetSelection("PriorInsuranceDuration", "UseRegEx") == "<none selected>") {
								if (browser.SelectListByNameSetBySelection("PriorInsuranceDuration", currentLengthOfTimeWithCurrentCarrier, "Highlight", "DispatchChange") == "NoPage") return "NoPage";
								CF.WaitUsingTicks(0.5);
							}
						}
					}

					//Years Insured
					if (browser.SelectListByNameExists("PA_PriorInsMIGInputSet-PriorTotalTenure", "UseRegEx")) {
						if (browser.SelectListByNameGetSelection("PA_PriorInsMIGInputSet-PriorTotalTenure", "UseRegEx") == "<none selected>") {
							if (browser.SelectListByNameSetBySelection("PA_PriorInsMIGInputSet-PriorTotalTenure", yearsInsured, "Highlight", "DispatchChange") == "NoPage") return "NoPage";
						}
					}
				}

				else if (continuousInsuranceFor6MonthsKnownStatus == "No") {
					//Checks if the customer has 30 days or less.
					string NotInsuredForHowLongHere = "";
					// The history text is mapped onto the site's three lapse answers. Anything
					// that is neither "No Prior Insurance" nor the more-than-30-days text is
					// treated as a lapse of 30 days or less.
					if (autoPolicy.CurrentlyInsured == "No Prior Insurance") NotInsuredForHowLongHere = "No Prior Insurance"; //If our History has No Prior Ins.
					else if (autoPolicy.CurrentlyInsured == "More than 30 days lapse in last 6 months") NotInsuredForHowLongHere = "Greater than 30 days"; //If our History has not been insured for more than 30 days
					else NotInsuredForHowLongHere = "Less than 31 days"; //If our History has less than or equal to 30 days

					//This bubble does not always appear on the Mercury site when Current Auto Policy is not marked as Yes
					if (browser.SelectListByNameExists("NotInsuredForHowLong", "UseRegEx")) {
						//If the site has a Prompt for time with current carrier - has been observed to be asked when the current policy is Homeowners and Prioy Policy is Motorcycle
						if (browser.SelectListByNameExists("InsuranceDurationWithRecentCompany", "UseRegEx")) {
							infoBox.Update(browser.SafehWnd(), "Selecting How long was the applicant insured with their most recent insurance company?", LogFileName);
							if (browser.SelectListByNameSetBySelection("InsuranceDurationWithRecentCompany", currentLengthOfTimeWithCurrentCarrier, "Highlight", "DispatchChange") == "NoPage") return "NoPage";
							CF.WaitUsingTicks(0.3);
						}

						//Selecting How long has the customer been without insurance
						if (browser.SelectListByNameGetSelection("NotInsuredForHowLong", "UseRegEx") != NotInsuredForHowLongHere) {
							infoBox.Update(browser.SafehWnd(), "Setting How long has the applicant been without insurance in the last 6 months?", LogFileName);
							if (browser.SelectListByNameSetBySelection("NotInsuredForHowLong", NotInsuredForHowLongHere, "Highlight", "DispatchChange") == "NoPage") return "NoPage";
							// This longer pause is left because the prior-insurer and reason
							// questions below can depend on this answer.
							CF.WaitUsingTicks(2.5);
						}

						//Selecting Previous Carrier
						if (browser.SelectListByNameExists("PriorInsurer", "UseRegEx")) {
							//If the Current Carrier is not defaulted in, we will try to auto fill it in
							if (!string.IsNullOrWhiteSpace(autoPolicy.CurrentCarrier) &&
								browser.SelectListByNameGetSelection("PriorInsurer", "UseRegEx") == "<none selected>") {
								infoBox.Update(browser.SafehWnd(), "Attempting to Select Prior Carrier from List", LogFileName);
								if (browser.SelectListByNameSetBySelectionPartialMatch("PriorInsurer", autoPolicy.CurrentCarrier.ToUpper(), "Highlight", "DispatchChange") == "NoPage") return "NoPage";


								//Sees if there is a Question on the Screen to Select the Prior Carrier still after Trying to Auto Populate it
								if (browser.SelectListByNameGetSelection("PriorInsurer", "UseRegEx") == "<none selected>") {
									string valueToSelect = null;

									if (handsFree) {
										valueToSelect = "OTHER";
									}
									else {
										List<string> carrierOptions = browser.SelectListByNameGetAllSelectionsReturnList("PriorInsurer", "UseRegEx");

										SetCoordinates();

										carrierOptions.Remove("<none selected>");

										CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
										CB.txtMessage.Text = "Please Select Prior Insurance Carrier:";
										CB.cboComboBox.DataSource = carrierOptions;
										CB.lblEntry.Text = "Select Prior Insurance Carrier for Current Policy..";
										CB.TopMost = true;
										CB.ShowDialog();
										valueToSelect = CB.cboComboBox.Text;
									}

									// The agent's choice, or OTHER, is set by partial match, as in
									// the earlier auto-fill attempt.
									if (browser.SelectListByNameSetBySelectionPartialMatch("PriorInsurer", valueToSelect, "Highlight", "DispatchChange") == "NoPage") return "NoPage";
								}
							}
						}

						//Selecting reason for no prior Carrier
						if (browser.SelectListByNameExists("WhyNoPriorInsurance", "UseRegEx")) {
							//Getting the options in the List
							List<string> reasonOptions = browser.SelectListByNameGetAllSelectionsReturnList("WhyNoPriorInsurance", "UseRegEx");

							infoBox.Update(browser.SafehWnd(), "Select Reason for not having prior insurance", LogFileName, true);
							string valueToSelect = null;
							// Hands-free runs use "Other" in this casing. The current and prior
							// carrier lists use "OTHER".
							if (handsFree) {
								valueToSelect = "Other";
							}
							else {
								SetCoordinates();
								CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
								CB.txtMessage.Text = "Please Select Reason for No Prior Insurance:";
								reasonOptions.Remove("<none selected>");
								CB.cboComboBox.DataSource = reasonOptions;
								CB.lblEntry.Text = "Select Reason for No Prior Insurance:";
								CB.TopMost = true;
								CB.ShowDialog();
								valueToSelect = CB.cboComboBox.Text;
							}

							if (browser.SelectListByNameSetBySelection("WhyNoPriorInsurance", valueToSelect, "Highlight", "DispatchChange") == "NoPage") return "NoPage";
							CF.WaitUsingTicks(0.5);
							CB = null;
						}
					}
				}


				//Prior Policy
				if (browser.SelectListByNameExists("PriorBICoverageLimit", "UseRegEx")) {
					if (!string.IsNullOrWhiteSpace(priorLiability)) {
						infoBox.Update(browser.SafehWnd(), "Selecting Bodily Injury Coverage", LogFileName);
						if (browser.SelectListByNameSetBySelection("PriorBICoverageLimit", priorLiability, "Highlight", "DispatchChange") == "NoPage") return "NoPage";
						CF.WaitUsingTicks(0.3);
					}
				}

				//Current Policy
				if (browser.SelectListByNameExists("CurrentBICoverageLimit", "UseRegEx")) {
					// The current-policy limit is filled from the same prior liability value as
					// the prior-policy limit. Both are skipped when that value is blank.
					if (!string.IsNullOrWhiteSpace(priorLiability)) {
						infoBox.Update(browser.SafehWnd(), "Selecting Bodily Injury Coverage", LogFileName);
						if (browser.SelectListByNameSetBySelection("CurrentBICoverageLimit", priorLiability, "Highlight", "DispatchChange") == "NoPage") return "NoPage";
						CF.WaitUsingTicks(0.3);
					}
				}


				//ReasonForQuoting1

				if (browser.SelectListByNameExists("ReasonForQuoting1", "UseRegEx")) {
					infoBox.Update(browser.SafehWnd(), "Selecting Reason for Quoting", LogFileName);
					// The reason for quoting is always "Other".
					if (browser.SelectListByNameSetBySelection("ReasonForQuoting1", "Other", "Highlight", "DispatchChange") == "NoPage") return "NoPage";
					CF.WaitUsingTicks(0.3);
				}



			}

			if (handsFree) {
				infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
				// A vanished page after Next is reported as "Closed Unexpectedly", not "NoPage".
				if (browser.DivByTextClick("Next >", "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";
			}
			else {
				infoBox.Update(browser.SafehWnd(), "Policy Info Page Complete.  Verify entries and Click Next To Continue.", LogFileName, true);
			}

			bool creditErrorChecked = false;
			DateTime timer = DateTime.Now;
			// Residence_0 being present means this page is still showing. The loop ends when the
			// page changes or when the agent skips the site or cancels.
			while (browser.RadioButtonByIdExists("Residence_0", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) {
				//if we are HFP and we are on the Information page for over 15 seconds, we will try to Click Next again
				if (handsFree && CF.ElapsedTime(timer) > 15) {
					infoBox.Update(browser.SafehWnd(), "Clicked Next Again", LogFileName);
					if (browser.DivByTextClick("Next >", "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";
					CF.WaitUsingTicks(0.3);//give the click a moment to register before continuing with the main loop
				}

				CheckForError();

				// check the credit error only once
				if (!creditErrorChecked) {
					if (browser.DivByTextExists("Unacceptable Risk: Applicant has not provided permission to order credit.",
						"NoRegEx", "DontRunSecondCheck")) {
						// select credit error checked as true
						creditErrorChecked = true;
						// create zero quote for this site
						CreateZeroQuote("Unacceptable Risk: Applicant has not provided permission to order credit.");
						// update logs and wait for user to intervene
						infoBox.Update(browser.SafehWnd(), "Get Insured's permission to Order Credit or Close site to continue with next quote.", LogFileName, true);
					}
				}
			}

			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
			return "";
		}
		#endregion
		#region Drivers Page
		//This is the new Driver Entry Page
		string NewDriversPage() {
			//Resetting the Count
			GetElementCount();
			infoBox.Update(browser.SafehWnd(), "Drivers Page", LogFileName);

			if (!DriversPageVisited) {
				DriversPageVisited = true;

				//Click On the Button for Got it! if it exists
				if (browser.ButtonByTextExists("Got it!")) {
					infoBox.Update(browser.SafehWnd(), "Clicked Got it", LogFileName);
					// On this page a missing page returns an empty string, unlike the "Closed
					// Unexpectedly" returns further down.
					if (browser.ButtonByTextClick("Got it!", new string[] { "Highlight" }) == "NoPage") return "";
				}

				driverDictionary = new Dictionary<int, Driver>();

				int i1 = 0, i2 = 0;
				List<Driver> driverListCopy = new List<Driver>();
				driverListCopy.AddRange(driversList);
				bool panelUnmatched = false;
				// Panels are numbered from zero; the loop stops at the first index whose title
				// text is empty, once no drivers remain, or at a panel that matches none of them.
				// Each panel is matched to the first remaining driver whose first
				// and last names both appear, upper-cased, in the panel title.
				while (!panelUnmatched && driverListCopy.Count > 0 && browser.DivByIdGetText($"DriverPanelSet-{i1}-tital", "UseRegEx") != "") {
					string getText = browser.DivByIdGetText($"DriverPanelSet-{i1}-tital", "UseRegEx").ToUpper();

					while (driverListCopy.Count > 0) {
						Driver tmpDriver = driverListCopy[i2];

						string newTmpName1 = tmpDriver.NameFirst.ToUpper();
						string newTmpName2 = tmpDriver.NameLast.ToUpper();
						//This driver matches the panel title
						if (getText.Contains(newTmpName1) && getText.Contains(newTmpName2)) {
							// The panel index becomes the dictionary key, so a matched driver is
							// filled into the panel that already shows that driver's name.
							driverDictionary.Add(i1, tmpDriver);
							driverListCopy.RemoveAt(i2);
							// The search restarts at the front of the remaining drivers for the
							// next panel, because the list has just shrunk by one.
							i2 = 0;
							i1++;
							break;
						} else if (driverListCopy.Count > (i2 + 1))
							i2++;
						else {
							panelUnmatched = true;
							break;
						}
					}
				}
				// Drivers that matched no panel are appended with keys that continue after the
				// matched ones. With panels 0 and 1 matched and two drivers left, they get keys 2
				// and 3, and each gets a new panel through Add Driver below.
				if (driverListCopy.Count > 0) { //THIS ACTUALLY STORES THOSE DRIVERS THAT HAVEN'T BEEN FOUND YET
					while (driverListCopy.Count > 0) {
						driverDictionary.Add(driverDictionary.Count, driverListCopy[0]);
						driverListCopy.RemoveAt(0);
					}
				}
				foreach (KeyValuePair<int, Driver> keyAndValue in driverDictionary) {
					int index = keyAndValue.Key;
					Driver driver = keyAndValue.Value;
					// From the second driver on, an error icon can mean the site is still filling
					// the quick reference list with drivers. The wait is capped at 20 seconds, so
					// a lasting icon cannot hold the page forever.
					if (index > 0 && browser.ImageByClassExists("error_icon")) { //wait for drivers to populate into quick reference list
						if (browser.TextBoxByNameGetValue("FirstName", "UseRegEx") == driver.NameFirst.ToUpper()) {
							DateTime timeout = DateTime.Now;
							while (browser.ImageByClassExists("error_icon") && CF.ElapsedTime(timeout) < 20/*max time in seconds to wait for elements to populate*/) {
								CheckForError();
								CF.WaitUsingTicks(0.3);
							}
						}
					}
					// An empty panel title means no panel exists yet at this index, so one must be
					// added before the driver can be entered. Otherwise the existing panel is
					// filled or confirmed in place.
					if (browser.DivByIdGetText($"DriverPanelSet-{index}-tital", "UseRegEx") == "") {
						if (browser.DivByIdExists("SubmissionWizard-LineWizardStepSet-NewPADriversScreen-NewPADrivers2PanelSet-DriverPanelSet-DriverLabelColumnDV-addDriver", "UseRegEx")) {
							infoBox.Update(browser.SafehWnd(), "Clicked Add Driver", LogFileName);
							string aksiHFP = browser.DivByIdClick("SubmissionWizard-LineWizardStepSet-NewPADriversScreen-NewPADrivers2PanelSet-DriverPanelSet-DriverLabelColumnDV-addDriver",
								new string[] { "Highlight", "UseRegEx", "Physical Click First" });
							if (aksiHFP == "NoPage") return "";
							CF.WaitUsingTicks(1);
							// The new panel is assumed to be at this index, since added panels
							// follow the matched ones in key order.
							NewAddingDriver(driver, index);
							Logging.writeLog($"Clicked Add New Driver Button and Added Driver:{driver.NameFirst} {driver.NameLast}", LogFileName);
						}
					} else {
						NewAddingDriver(driver, index);
						Logging.writeLog($"Driver Existed so we Confirmed the Data Present for Driver:{driver.NameFirst} {driver.NameLast}", LogFileName);
					}
					// Stopping here leaves the remaining drivers unentered, so a cancel or skip
					// takes effect between drivers and never part-way through one.
					if (QRGlobals.CancelQuoting || QRGlobals.NextSite) {
						break;
					}
				}
				infoBox.Update(browser.SafehWnd(), "Clicked Acknowledgement", LogFileName);
				// The acknowledgement box is checked only after every driver has been handled.
				if (browser.CheckBoxByNameCheck("ckCheckBox", "Highlight") == "NoPage") return "Closed Unexpectedly";
			}

			//This is where HF ends: Clicks NEXT, then inside the while below, we create a loop that clicks next every X seconds that we spin for Vehicles

			if (handsFree) {
				infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
				if (browser.DivByTextClick("Next >", "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";
			}
			else {
				infoBox.Update(browser.SafehWnd(), "All Drivers should now be on the site ready to be quoted. Click Next to move on to the vehicles.. ", LogFileName, true);
			}

			DateTime timerToNext = DateTime.Now;
			// The Add Driver control showing means the drivers page is still up.
			while (browser.DivByIdExists("DriverLabelColumnDV-addDriver", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) {
				//if we are HFP and we are on the Drivers page for over 15 seconds, we will try to Click Next again
				if (handsFree && CF.ElapsedTime(timerToNext) > 15) {
					infoBox.Update(browser.SafehWnd(), "Clicked Next Again", LogFileName);
					if (browser.DivByTextClick("Next >", "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";
				}
				CF.WaitUsingTicks(0.3);
				// Errors are checked on every pass because an unanswered radio button keeps the
				// page from moving forward.
				CheckForError();//check necessary, if any radio button is left unclicked it will not move forward
			}

			infoBox.Update(browser.SafehWnd(), $"", LogFileName);
			return "";
		}
		#endregion
	}
}
