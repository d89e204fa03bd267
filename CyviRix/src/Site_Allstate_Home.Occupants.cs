/*
 * Drives three consecutive pages of a homeowners quote form through the shared browser wrapper:
 * occupants, reports and coverages. Each page method fills its fields only on its first visit,
 * guarded by its own Visited flag. It then either clicks Continue itself when handsFree is set or
 * asks the user to verify and continue. Finally it polls until a control unique to that page
 * disappears or the global NextSite or CancelQuoting flag is raised. Field values come from fields
 * prepared elsewhere in the class and from the client and ho fields; any helper result of "NoPage"
 * makes the method return an error string at once, while an empty string means the page was
 * handled.
 */
using System;
using System.Net.Http;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net.Http.Headers;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;

namespace CyviRix {
	public sealed partial class Site_Allstate_Home : WebSitePropertyCarrier {

		/// <summary>
		/// Fills the occupant drawer for the primary applicant (control suffix _0) and, when
		/// fillCoApp is set, a second occupant row (suffix _1). Returns "Closed Unexpectedly" as
		/// soon as any setter reports "NoPage", otherwise an empty string once the page has been
		/// left.
		/// </summary>
		private string Occupants () {
			infoBox.Update (browser.SafehWnd(), "Occupants Page", LogFileName);
			// Setting the flag before any field means a second call, for example after the page
			// comes back with an error, skips all entry and goes straight to the continue-and-wait
			// part, so values already on the page are not re-entered.
			if(!OccupantsVisited){
				OccupantsVisited = true;
				infoBox.Update (browser.SafehWnd(), "Opening Occupant Tab", LogFileName);
				// The drawer trigger is clicked without checking its result; the first setter
				// below is what detects a closed page.
				browser.DivByIdClick("HO_OC_Drawer_0_trigger",new string[]{"NoRegEx"});
				infoBox.Update (browser.SafehWnd(), "Setting Gender", LogFileName);
				// The radio id is built by appending client.Gender to a fixed prefix, so the
				// gender value must match the suffix the page uses for its option ids.
				if(browser.RadioButtonByIdClick ("radio_QuoteOrPolicy.OccupantOccupantInfo.PersonInfo.GenderCd.SrcCd_0_" + client.Gender
				                                 , new string[]{"Highlight","NoRegEx"}) == "NoPage") return "Closed Unexpectedly";
				infoBox.Update (browser.SafehWnd(), "Setting Marital Status", LogFileName);
				if(browser.SelectListByIdSetBySelection ("HO_OC_MaritalStatus_0", maritalStatus
				                                         , new string[]{"Highlight","NoRegEx","ForceChangeById"}) == "NoPage") return "Closed Unexpectedly";
				infoBox.Update (browser.SafehWnd(), "Setting Employment Type", LogFileName);
				if(browser.SelectListByIdSetBySelection ("HO_OC_Occupation_0", occupation
				                                         , new string[]{"Highlight","NoRegEx","ForceChangeById"}) == "NoPage") return "Closed Unexpectedly";

				// The add button is clicked only when the second first-name box is not already
				// present, so a row left over from an earlier attempt is reused instead of a
				// further occupant being added.
				if(fillCoApp){
					if(!browser.TextBoxByIdExists("HO_OC_firstName_1")){
						infoBox.Update (browser.SafehWnd(), "Clicked Add Occupant", LogFileName);
						browser.DivByIdClick("HO_OC_Add",new string[]{"NoRegEx"});
					}
					CF.WaitUsingTicks(2);
					infoBox.Update (browser.SafehWnd(), "Setting Co App First Name", LogFileName);
					if(browser.TextBoxByIdSetByValueWithAngularJS ("HO_OC_firstName_1", coAppFirstName
					                                               , new string[]{"Highlight","NoRegEx"}) == "NoPage") return "Closed Unexpectedly";
					// The middle initial is sent only when a middle name exists; the try/catch
					// swallows exceptions from this field alone, but a "NoPage" result still
					// returns out of the method.
					if(!string.IsNullOrWhiteSpace(client.CoApplicantNameMiddle)){
						try{
							infoBox.Update (browser.SafehWnd(), "Setting Co App Middle Initial", LogFileName);
							if(browser.TextBoxByIdSetByValueWithAngularJS ("HO_OC_MI_1", coAppMiddleInitial
							                                               , new string[]{"Highlight","NoRegEx"}) == "NoPage") return "Closed Unexpectedly";
						}catch{
						}
					}
					infoBox.Update (browser.SafehWnd(), "Setting Co App Last Name", LogFileName);
					if(browser.TextBoxByIdSetByValueWithAngularJS ("HO_OC_Last_Name_1", coAppLastName
					                                               , new string[]{"Highlight","NoRegEx"}) == "NoPage") return "Closed Unexpectedly";
					infoBox.Update (browser.SafehWnd(), "Setting Co App Date of Birth", LogFileName);
					if(browser.TextBoxByIdSetByValueWithAngularJS ("HO_OC_DOB_1"
					                                               , client.CoApplicantDateOfBirth
					                                               , new string[]{"Highlight","NoRegEx"}) == "NoPage") return "Closed Unexpectedly";
					infoBox.Update (browser.SafehWnd(), "Setting Co App Gender", LogFileName);
					if(browser.RadioButtonByIdClick ("radio_QuoteOrPolicy.OccupantOccupantInfo.PersonInfo.GenderCd.SrcCd_1_" + client.CoApplicantGender
					                                 , new string[]{"Highlight","NoRegEx"}) == "NoPage") return "Closed Unexpectedly";
					// Overwrites the shared occupation field with the co-applicant's industry
					// mapping; the primary row was already set above, so any later reader of
					// occupation sees the co-applicant value.
					occupation = GetIndustry(client.CoApplicantIndustry);
					infoBox.Update (browser.SafehWnd(), "Setting Employment Type", LogFileName);
					if(browser.SelectListByIdSetBySelection ("HO_OC_Occupation_1", occupation
					                                         , new string[]{"Highlight","NoRegEx","ForceChangeById"}) == "NoPage") return "Closed Unexpectedly";
					infoBox.Update (browser.SafehWnd(), "Setting Co App Relationship to Primary Insured", LogFileName);
					if(browser.SelectListByIdSetBySelection ("HO_OC_Relationship_1", coAppRelationship
					                                         , new string[]{"Highlight","NoRegEx","ForceChangeById"}) == "NoPage") return "Closed Unexpectedly";
					infoBox.Update (browser.SafehWnd(), "Setting Marital Status", LogFileName);
					if(browser.SelectListByIdSetBySelection ("HO_OC_MaritalStatus_1", coAppMaritalStatus
					                                         , new string[]{"Highlight","NoRegEx","ForceChangeById"}) == "NoPage") return "Closed Unexpectedly";
					CF.WaitUsingTicks(2);
					infoBox.Update (browser.SafehWnd(), "Setting Co App Relationship to Primary Insured", LogFileName);
					// Despite the status text, this sets the add-insured select for row _1 to
					// "Yes".
					if(browser.SelectListByIdSetBySelection ("HO_OC_AddInsured_1", "Yes"
					                                         , new string[]{"Highlight","NoRegEx","ForceChangeById"}) == "NoPage") return "Closed Unexpectedly";
				}
			}
			// In hands-free mode the method clicks Continue itself; otherwise the status update
			// passes true and the user is left to review and continue.
			if(handsFree) {
				infoBox.Update (browser.SafehWnd(), "Clicked Continue Button", LogFileName);
				if(browser.ButtonByIdClick("HO_ContinueBtn",new string[]{"NoRegEx","Highlight"})== "NoPage") return "Closed Unexpectedly";
			}else{
				infoBox.Update (browser.SafehWnd(), "Occupants Page complete, Verify Entries and Click Continue", LogFileName, true);
			}
			// Polls once per pass until the primary occupation select is gone, which is taken as
			// the page having advanced; CheckForError runs each pass, and the global NextSite or
			// CancelQuoting flags end the wait early.
			while (browser.SelectListByIdExists("HO_OC_Occupation_0") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) {
				CheckForError();
				CF.WaitUsingTicks(1);
			}
			infoBox.Update (browser.SafehWnd(), "Page Loading...", LogFileName);
			return "";
		}

		/// <summary>
		/// Fills the reports page: credit, claim history, insurance history, town class and a
		/// cross-reference question, once per run guarded by ReportsVisited, then continues and
		/// waits like Occupants. Its final continue step returns "NoPage" rather than "Closed
		/// Unexpectedly" when the page is gone.
		/// </summary>
		private string Reports () {
			infoBox.Update (browser.SafehWnd(), "Reports Page", LogFileName);
			if(!ReportsVisited){
				ReportsVisited = true;

				// When no credit run is wanted, the credit section is opened and its select is set
				// to the fixed option "12"; otherwise the refresh icon is clicked so the reports
				// are fetched again.
				if(!runCredit){
					browser.SpanByTextClick ("Credit Report", new string[]{"NoRegEx"});
					infoBox.Update (browser.SafehWnd(), "Setting Property Credit Information", LogFileName);
					if(browser.SelectListByIdSetBySelection ("HO_Reports_Credit", "12"
					                                         , new string[]{"Highlight","NoRegEx","ForceChangeById"}) == "NoPage") return "Closed Unexpectedly";
					CF.WaitUsingTicks(1);
				}else{
					infoBox.Update (browser.SafehWnd(), "Clicking Refresh Reports", LogFileName);
					try{
						// The XPath click needs the concrete wrapper type; a browser of any other
						// type falls through the switch and nothing is clicked, and a missing icon
						// throws into the empty catch.
						switch(browser)
						{
							case AutomateChrome ch:
								ch.FindElementByXPath("//div[@class='aia__RefreshIcon aia__margin--auto grid__col']").Click();
								break;
							case AutomateEdge edge:
								edge.FindElementByXPath("//div[@class='aia__RefreshIcon aia__margin--auto grid__col']").Click();
								break;
						}
					}catch{
					}
					WaitForSpinner();
				}

				CF.WaitUsingTicks(2);
				// The history section is expanded only when its "Insurance History" span is not
				// yet visible, so an already expanded section is not clicked again.
				if(!browser.SpanByTextExists("Insurance History")){
					infoBox.Update (browser.SafehWnd(), "Opening Home Owners Claim and Insurance History", LogFileName);
					browser.SpanByTextClick ("Home Owners Claim and Insurance History", new string[]{"NoRegEx"});
					CF.WaitUsingTicks(0.5);
				}
				// Claims are entered only for a non-null, non-empty clList; each claim adds one
				// new row through the add icon before its fields are set.
				if(clList != null && clList.Count > 0){
					infoBox.Update (browser.SafehWnd(), "Opening Claim Summary", LogFileName);
					browser.SpanByTextClick ("Claim Summary", new string[]{"NoRegEx"});
					CF.WaitUsingTicks(0.5);
					int claimCnt = 0;
					foreach(QRFrontDoor.Claim entry in clList){
						infoBox.Update (browser.SafehWnd(), "Clicked Declare Claim", LogFileName);
						browser.DivByIdClick("HO_Reports_LISAddIcon", new string[]{"NoRegEx"});
						string prop;
						// Loss location is "Previous Risk Address" for a claim at a prior
						// residence and "Other" for every other claim.
						if(entry.PriorResidence)
							prop = "Previous Risk Address";
						else
							prop = "Other";
						WaitForSpinner();
						infoBox.Update (browser.SafehWnd(), "Setting Type of Claim Loss", LogFileName);
						if(browser.SelectListByIdSetBySelection ("HO_Reports_TypeOfClaimLoss_", entry.ClaimDetail
						                                         , new string[]{"Highlight","NoRegEx","ForceChangeById"}) == "NoPage") return "Closed Unexpectedly";
						CF.WaitUsingTicks(1);
						// If ClaimDetail matched no option the select reads back blank, so the
						// catch-all peril option is chosen instead; a detail text with no matching
						// option therefore ends up as "All other perils not enumerated".
						if(string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("HO_Reports_TypeOfClaimLoss_", new string[]{"NoRegEx"}))){
							if(browser.SelectListByIdSetBySelection ("HO_Reports_TypeOfClaimLoss_", "All other perils not enumerated"
							                                         , new string[]{"Highlight","NoRegEx","ForceChangeById"}) == "NoPage") return "Closed Unexpectedly";
						}
						infoBox.Update (browser.SafehWnd(), "Setting Loss Location", LogFileName);
						if(browser.SelectListByIdSetBySelection ("HO_Reports_LossLocation_", prop
						                                         , new string[]{"Highlight","NoRegEx","ForceChangeById"}) == "NoPage") return "Closed Unexpectedly";
						infoBox.Update (browser.SafehWnd(), "Setting Loss Date", LogFileName);
						// The date, amount and description boxes also fire a change and press Tab,
						// so the page registers each typed value before Save.
						if(browser.TextBoxByIdSetByValueWithAngularJS ("HO_Reports_LossDate_", entry.Date
						                                               , new string[]{"Highlight","NoRegEx","Change","PressTab"}) == "NoPage") return "Closed Unexpecetdly";
						infoBox.Update (browser.SafehWnd(), "Setting Amount of Loss", LogFileName);
						if(browser.TextBoxByIdSetByValueWithAngularJS ("HO_Reports_AmountOfLoss_", entry.Amount
						                                               , new string[]{"Highlight","NoRegEx","Change","PressTab"}) == "NoPage") return "Closed Unexpecetdly";
						infoBox.Update (browser.SafehWnd(), "Setting Description of Loss", LogFileName);
						// The description reuses ClaimDetail, the same text tried as the claim
						// type above.
						if(browser.TextBoxByIdSetByValueWithAngularJS ("HO_Reports_DescriptionOfLoss_", entry.ClaimDetail
						                                               , new string[]{"Highlight","NoRegEx","Change","PressTab"}) == "NoPage") return "Closed Unexpecetdly";
						infoBox.Update (browser.SafehWnd(), "Clicked Save", LogFileName);
						// Save is followed by a spinner wait so the next add click does not land
						// while the row is still being saved.
						if(browser.ButtonByTextClick ("Save"
						                              , new string[]{"Highlight","NoRegEx","ForceChangeById"}) == "NoPage") return "Closed Unexpectedly";
						WaitForSpinner();
						claimCnt++;
					}
				}
				// The insurance history section is opened only if its continuous-coverage select
				// is not already on the page.
				if(!browser.SelectListByIdExists("HO_Property_Continuous_Coverage")){
					infoBox.Update (browser.SafehWnd(), "Opening Insurance History", LogFileName);
					browser.SpanByTextClick ("Insurance History", new string[]{"NoRegEx"});
					CF.WaitUsingTicks(0.5);
				}
				// Only ho.CurrentlyInsured equal to the exact string "Yes" takes the insured path;
				// any other value goes to the branch that forces "None".
				if(ho.CurrentlyInsured=="Yes") {
					infoBox.Update (browser.SafehWnd(), "Setting Length of Continuous Coverage ", LogFileName);
					if(browser.SelectListByIdSetBySelection ("HO_Property_Continuous_Coverage", continuousCoverage
					                                         , new string[]{"Highlight","NoRegEx","ForceChangeById"}) == "NoPage") return "Closed Unexpectedly";
					// A coverage length of "None" needs only the need-for-insurance answer; every
					// other length goes through the prior-carrier search.
					if(continuousCoverage == "None"){
						infoBox.Update (browser.SafehWnd(), "Setting Was there a Need for Insurance?", LogFileName);
						if(browser.SelectListByIdSetBySelection ("HO_Property_Coverage_Need", "No"
						                                         , new string[]{"Highlight","NoRegEx","ForceChangeById"}) == "NoPage") return "Closed Unexpectedly";
					}else{
						// This whole block sits in a try with an empty catch, so an exception at
						// any step silently skips the remaining prior-insurance fields while the
						// method carries on to town class.
						try{
							CF.WaitUsingTicks(1);
							infoBox.Update (browser.SafehWnd(), "Searching for company", LogFileName);
							// FireJQChg is passed so the search box raises a change event, which
							// lets the page look up matching companies; the waits that follow give
							// that lookup time to finish.
							if(browser.TextBoxByIdSetByValueWithAngularJS ("HO_Property_CompanySearch", currentInsuranceCompany
							                                               , new string[]{"Highlight","NoRegEx","FireJQChg"}) == "NoPage") return "Closed Unexpectedly";
							CF.WaitUsingTicks(3);
							WaitForSpinner();
							try{
								// The company select counts as unset when its selection read by id
								// is blank or its selection read by name is "Select One".
								if(string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("HO_Property_InsuranceCompany")) || 
								   browser.SelectListByNameGetSelection("HO_Property_InsuranceCompany")=="Select One"){
									// Fallback for an unset company: moves the actions pointer
									// over the search box and the company select, sends an
									// arrow-down key, then focuses and blurs the search box by
									// script so its handlers run. Errors are swallowed separately
									// for each browser type.
									switch(browser)
									{
										case AutomateChrome ch:
											try{
												ch.actions.MoveToElement(ch._driver.FindElement(By.Id("HO_Property_CompanySearch")));
												ch.actions.MoveToElement(ch._driver.FindElement(By.Id("HO_Property_InsuranceCompany")));
												Keyboard.PressArrowDown();
												ch.js.ExecuteScript ("arguments[0].focus(); arguments[0].blur(); return true"
					                                   				, ch._driver.FindElement(By.Id("HO_Property_CompanySearch")));
											}catch{
											}
											break;
										case AutomateEdge edge:
											try{
												edge.actions.MoveToElement(edge._driver.FindElement(By.Id("HO_Property_CompanySearch")));
												edge.actions.MoveToElement(edge._driver.FindElement(By.Id("HO_Property_InsuranceCompany")));
												Keyboard.PressArrowDown();
												edge.js.ExecuteScript ("arguments[0].focus(); arguments[0].blur(); return true"
					                                   				, edge._driver.FindElement(By.Id("HO_Property_CompanySearch")));
											}catch{
											}
											break;
									}
									
									CF.WaitUsingTicks(1);
								}
							}catch{
							}
							// The voluntary-market question is answered "No" for every coverage
							// length except the two shortest ones compared here; for those two it
							// is left untouched.
							if(continuousCoverage!="Less than 6 months" && continuousCoverage!="Less than 1 year"){
								infoBox.Update (browser.SafehWnd(), "Setting Voluntary Market Insurer", LogFileName);
								if(browser.RadioButtonByIdClick ("_HO_Property_VoluntaryMarket_No"
								                                 , new string[]{"Highlight","ForceChangeById"}) == "NoPage") return "Closed Unexpectedly";
							}
							CF.WaitUsingTicks(2);
							// Each follow-up question below appears only for some answers, so each
							// is set only when its control exists.
							if(browser.SelectListByIdExists("HO_Property_Rejected")){
								infoBox.Update (browser.SafehWnd(), "Setting Any Property insurance application rejected,canceled or non-renewed in the past 5 years?  ", LogFileName);
								// Maps the InsuranceCanceled flag to "Yes" or "No" through
								// GetYesNofromTrueFalse.
								if(browser.SelectListByIdSetBySelection ("HO_Property_Rejected", GetYesNofromTrueFalse(ho.underwriting.InsuranceCanceled)
								                                         , new string[]{"Highlight","NoRegEx","ForceChangeById"}) == "NoPage") return "Closed Unexpectedly";
							}
							if(browser.SelectListByIdExists("HO_Property_insure_same")){
								infoBox.Update (browser.SafehWnd(), "Setting Policy to insure same property?", LogFileName);
								if(browser.SelectListByIdSetBySelection ("HO_Property_insure_same", "Yes"
								                                         , new string[]{"Highlight","NoRegEx","ForceChangeById"}) == "NoPage") return "Closed Unexpectedly";
							}
							if(browser.SelectListByIdExists("HO_Property_Prior_Insurance")){
								infoBox.Update (browser.SafehWnd(), "Setting Type of Prior Property Insurance", LogFileName);
								if(browser.SelectListByIdSetBySelection ("HO_Property_Prior_Insurance", "Homeowners"
								                                         , new string[]{"Highlight","NoRegEx","ForceChangeById"}) == "NoPage") return "Closed Unexpectedly";
							}
							if(browser.TextBoxByIdExists("HO_Property_Expiration_Date")){
								infoBox.Update (browser.SafehWnd(), "Setting Expiration Date" , LogFileName);
								browser.TextBoxByIdSetByValueWithAngularJS ("HO_Property_Expiration_Date", ho.PropertyCurrentPolicyExpDate
								                                            , new string[]{"Highlight","NoRegEx"});
							}
						}catch{
						}
					}
				}else{
					// The uninsured path overwrites the shared continuousCoverage field with
					// "None" before sending it, so any later reader of that field sees "None".
					continuousCoverage="None";
					if(browser.SelectListByIdSetBySelection ("HO_Property_Continuous_Coverage", continuousCoverage
					                                         , new string[]{"Highlight","NoRegEx","ForceChangeById"}) == "NoPage") return "Closed Unexpectedly";
					infoBox.Update (browser.SafehWnd(), "Setting Was there a Need for Insurance?", LogFileName);
					if(browser.SelectListByIdSetBySelection ("HO_Property_Coverage_Need", "No"
					                                         , new string[]{"Highlight","NoRegEx","ForceChangeById"}) == "NoPage") return "Closed Unexpectedly";
					if(browser.SelectListByIdExists("HO_Property_Rejected")){
						// Here the rejected answer comes from GetInsuranceRejected instead of the
						// plain yes/no mapping used on the insured path.
						string insRejected = GetInsuranceRejected(ho.underwriting.InsuranceCanceled);
						infoBox.Update (browser.SafehWnd(), "Setting Insurance Rejected?", LogFileName);
						if(browser.SelectListByIdSetBySelection ("HO_Property_Rejected", insRejected
						                                         , new string[]{"Highlight","NoRegEx","ForceChangeById"}) == "NoPage") return "Closed Unexpectedly";
					}
				}
				// Town class: the tab is opened, a town class is ordered, the fire-department
				// distance is entered, and the class is ordered again after that distance is set.
				infoBox.Update (browser.SafehWnd(), "Opening Town Class Tab", LogFileName);
				browser.SpanByTextClick ("Town Class", new string[]{"NoRegEx"});
				CF.WaitUsingTicks(2);
				infoBox.Update (browser.SafehWnd(), "Clicking Order Town Class", LogFileName);
				browser.DivByIdClick("HO_Reports_btnOrderFire", new string[]{"NoRegEx"});
				CF.WaitUsingTicks(2);
				WaitForSpinner();
				infoBox.Update (browser.SafehWnd(), "Setting Miles to responding Fire Department", LogFileName);
				if(browser.TextBoxByIdSetByValueWithAngularJS ("HO_Reports_MilesToFireDept", fireStation
				                                               , new string[]{"Highlight","NoRegEx"}) == "NoPage") return "Closed Unexpectedly";
				CF.WaitUsingTicks(2);
				infoBox.Update (browser.SafehWnd(), "Clicking Reorder Town Class", LogFileName);
				browser.DivByIdClick("HO_Reports_btnReorderFire", new string[]{"NoRegEx"});
				CF.WaitUsingTicks(2);
				// If the fire hydrant select is still blank after the reorder, its option is
				// stepped with arrow-down key presses.
				try{
					switch(browser)
					{
						case AutomateChrome ch:
						{
							ReadOnlyCollection<IWebElement> labels = ch.FindElementsByXPath("//label[text()=\"Distance to closest Fire Hydrant\"]");
							if(labels.Count > 0){
								// The select is found by climbing two levels from the label
								// through the wrapper's Parent helper and searching that element's
								// descendants for select tags.
								IWebElement label = ch.Parent(ch.Parent(labels[0], 1, "*"),1,"*");
								if(label != null){
									ReadOnlyCollection<IWebElement> selects = label.FindElements(By.TagName("select"));
									if(selects.Count > 0){
										SelectElement select = new SelectElement(selects[0]);
										if(string.IsNullOrWhiteSpace(select.SelectedOption.Text)){
											// One arrow-down press for "More than 1000 Feet", none
											// otherwise; for example a FireHydrant of "500 Feet"
											// gives steps 0, so the loop does not run and the
											// select stays blank.
											int steps = ho.FireHydrant=="More than 1000 Feet"?1:0;
											for(int i=0;i<steps;i++){
												// The window is brought forward before each
												// simulated key press.
												browser.BringToFront();
												ch.actions.MoveToElement(selects[0]);
												Keyboard.PressArrowDown();
											}
										}
									}
								}
							}
						}
							break;
						case AutomateEdge edge:
						{
							ReadOnlyCollection<IWebElement> labels = edge.FindElementsByXPath("//label[text()=\"Distance to closest Fire Hydrant\"]");
							if(labels.Count > 0){
								IWebElement label = edge.Parent(edge.Parent(labels[0], 1, "*"),1,"*");
								if(label != null){
									ReadOnlyCollection<IWebElement> selects = label.FindElements(By.TagName("select"));
									if(selects.Count > 0){
										SelectElement select = new SelectElement(selects[0]);
										if(string.IsNullOrWhiteSpace(select.SelectedOption.Text)){
											int steps = ho.FireHydrant=="More than 1000 Feet"?1:0;
											for(int i=0;i<steps;i++){
												browser.BringToFront();
												edge.actions.MoveToElement(selects[0]);
												Keyboard.PressArrowDown();
											}
										}
									}
								}
							}
						}
							break;
					}
					
				}catch(System.Exception){
				}
				WaitForSpinner();
				
				infoBox.Update (browser.SafehWnd(), "Opening Allstate Cross Reference Tab", LogFileName);
				browser.SpanByTextClick ("Allstate Cross Reference", new string[]{"NoRegEx"});
				try{
					// hasAllstate becomes "Yes" only when the lowercased ho.CurrentCarrier equals
					// one of the two spellings compared; a null carrier throws into the empty
					// catch and the question is skipped.
					string hasAllstate = "No";
					if(ho.CurrentCarrier.ToLower()=="all state" || ho.CurrentCarrier.ToLower()=="allstate")
						hasAllstate = "Yes";
					// The first select on the whole page is given the id "carrier" so the id-based
					// setter below can reach it; this relies on the cross-reference select being
					// the first select in the document.
					switch(browser)
					{
						case AutomateChrome ch:
							ch.SetAttribute(ch._driver.FindElements(By.TagName("select"))[0], "id", "carrier");
							break;
						case AutomateEdge edge:
							edge.SetAttribute(edge._driver.FindElements(By.TagName("select"))[0], "id", "carrier");
							break;
					}
					infoBox.Update (browser.SafehWnd(), "Setting Is applicant a named insured on a current or prior Allstate policy? ", LogFileName);
					if(browser.SelectListByIdSetBySelection ("carrier", hasAllstate
					                                         , new string[]{"Highlight","NoRegEx","ForceChangeById"}) == "NoPage") return "Closed Unexpectedly";
				}catch{
				}
			}
			// Runs on every call, including revisits, before continuing.
			WaitForSpinner();
			if(handsFree) {
				infoBox.Update (browser.SafehWnd(), "Clicked Continue Button", LogFileName);
				if(browser.ButtonByIdClick("HO_ContinueBtn",new string[]{"NoRegEx","Highlight"}) == "NoPage") return "NoPage";
			}else{
				infoBox.Update (browser.SafehWnd(), "Verify Entries and Click Continue", LogFileName, true);
			}
			// While the Town Class span remains the page has not advanced; each pass clicks the
			// order-fire button if it is shown and checks for errors, and the global flags end the
			// loop early.
			while (browser.SpanByTextExists("Town Class") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) {
				if(browser.DivByIdExists("HO_HomeOwner_btnOrderFire")) {
					if(browser.DivByIdClick("HO_HomeOwner_btnOrderFire", new string[]{"NoRegEx","Highlight"}) == "NoPage") return "NoPage";
				}
				CheckForError();
				CF.WaitUsingTicks(1);
			}
			infoBox.Update (browser.SafehWnd(), "Page Loading...", LogFileName);
			return "";
		}

		/// <summary>
		/// Extracts the ng-model attribute value from an element's outer HTML. Example: from
		/// &lt;input ng-model="a.b" id="x"&gt; it drops everything before "ng-model", removes from
		/// the first space up to but not including the last character, leaving ng-model="a.b"&gt;,
		/// turns quotes into asterisks and returns the second piece, a.b. Without ng-model, IndexOf
		/// gives -1, Remove throws, and the catch returns an empty string.
		/// </summary>
		private string ParseHTMLforNGModel(string OuterHtml){
			try{
				int x = OuterHtml.IndexOf("ng-model");
				string temp = OuterHtml.Remove(0,x);
				x = temp.IndexOf(" ");
				if(x!=-1) temp = temp.Remove(x,temp.Length-1-x);
				temp = temp.Replace("\"", "*");
				temp = temp.Split('*')[1];
				return temp;
			}catch{
			}
			return "";
		}
		/// <summary>
		/// Maps a boolean to the literal "Yes" or "No" option text used by the page's selects.
		/// </summary>
		private string GetYesNofromTrueFalse(bool Submitted){
			if(Submitted)
				return "Yes";
			else
				return "No";
		}

		/// <summary>
		/// Fills the coverages page once per run, guarded by CoveragesVisited, then on every call
		/// clicks Update Premium, waits, checks for errors, runs PremiumPage and polls until the
		/// update button disappears. Start and end are written to the log file; an early "NoPage"
		/// return skips the end entry.
		/// </summary>
		private string Coverages () {
			infoBox.Update (browser.SafehWnd(), "Coverages Page", LogFileName);			
			Logging.writeLog("Method: Coverages Start", LogFileName);
			if(!CoveragesVisited){
				CoveragesVisited = true;
				infoBox.Update (browser.SafehWnd(), "Opening Town Class Tab", LogFileName);
				browser.DivByTextClick ("Dwelling Coverage (Primary Residence)", new string[]{"NoRegEx"});
				CF.WaitUsingTicks(1);
				// Called after the dwelling section opens and before the short select ids below,
				// such as AOP and CoverageE, are looked up.
				SetSelectListIDs();
				infoBox.Update (browser.SafehWnd(), "Setting Dwelling / Personal Property / Other Structures Deductible", LogFileName);
				// The deductible and the lettered coverage limits go through the partial-match
				// setter, while the remaining selects on this page use the plain setter.
				if(browser.SelectListByIdSetBySelectionPartialMatch ("AOP", AOP
				                                                     , new string[]{"Highlight","NoRegEx","ForceChangeById"}) == "NoPage") return "Closed Unexpectedly";
				infoBox.Update (browser.SafehWnd(), "Setting Tropical Cyclone Deductible", LogFileName);
				if(browser.SelectListByIdSetBySelection ("hurricane", hurricaneDeductible
				                                         , new string[]{"Highlight","NoRegEx","ForceChangeById"}) == "NoPage") return "Closed Unexpectedly";
				infoBox.Update (browser.SafehWnd(), "Setting Wind Hail Exclusion", LogFileName);
				if(browser.SelectListByIdSetBySelection ("windHailExcluded", windHailExcluded
				                                         , new string[]{"Highlight","NoRegEx","ForceChangeById"}) == "NoPage") return "Closed Unexpectedly";
				infoBox.Update (browser.SafehWnd(), "Setting Wind and Hail Deductible", LogFileName);
				if(browser.SelectListByIdSetBySelection ("windHail", windHail
				                                         , new string[]{"Highlight","NoRegEx","ForceChangeById"}) == "NoPage") return "Closed Unexpectedly";
				infoBox.Update (browser.SafehWnd(), "Setting Building Structure Reimbursement Extended Limits", LogFileName);
				if(browser.SelectListByIdSetBySelection ("reimbursement", replacementCost
				                                         , new string[]{"Highlight","NoRegEx","ForceChangeById"}) == "NoPage") return "Closed Unexpectedly";
				infoBox.Update (browser.SafehWnd(), "Setting Building Codes Coverage", LogFileName);
				if(browser.SelectListByIdSetBySelection ("ordinanceLaw", ordinanceLaw
				                                         , new string[]{"Highlight","NoRegEx","ForceChangeById"}) == "NoPage") return "Closed Unexpectedly";
				infoBox.Update (browser.SafehWnd(), "Setting Family Liability Protection", LogFileName);
				if(browser.SelectListByIdSetBySelectionPartialMatch ("CoverageE", coverageE
				                                                     , new string[]{"Highlight","NoRegEx","ForceChangeById"}) == "NoPage") return "Closed Unexpectedly";
				infoBox.Update (browser.SafehWnd(), "Setting Guest Medical Protection", LogFileName);
				if(browser.SelectListByIdSetBySelectionPartialMatch ("CoverageF", coverageF
				                                                     , new string[]{"Highlight","NoRegEx","ForceChangeById"}) == "NoPage") return "Closed Unexpectedly";
				infoBox.Update (browser.SafehWnd(), "Setting Personal Property Protection", LogFileName);
				if(browser.SelectListByIdSetBySelectionPartialMatch ("CoverageC", coverageC
				                                                     , new string[]{"Highlight","NoRegEx","ForceChangeById"}) == "NoPage") return "Closed Unexpectedly";
				infoBox.Update (browser.SafehWnd(), "Setting Other Structures Protection", LogFileName);
				if(browser.SelectListByIdSetBySelectionPartialMatch ("CoverageB", coverageB
				                                                     , new string[]{"Highlight","NoRegEx","ForceChangeById"}) == "NoPage") return "Closed Unexpectedly";
				infoBox.Update (browser.SafehWnd(), "Setting Additional Living Expense", LogFileName);
				if(browser.SelectListByIdSetBySelectionPartialMatch ("CoverageD", coverageD
				                                                     , new string[]{"Highlight","NoRegEx","ForceChangeById"}) == "NoPage") return "Closed Unexpectedly";
				infoBox.Update (browser.SafehWnd(), "Opening Additional Coverages", LogFileName);
				browser.DivByTextClick ("Additional Coverages", new string[]{"NoRegEx"});
				infoBox.Update (browser.SafehWnd(), "Setting Water Backup", LogFileName);
				// These select ids contain spaces, taken verbatim from the coverage names shown on
				// the page.
				if(browser.SelectListByIdSetBySelection ("HO_Coverages_LimitsObj_Water Backup", waterBackup
				                                         , new string[]{"Highlight","NoRegEx","ForceChangeById"}) == "NoPage") return "Closed Unexpectedly";
				infoBox.Update (browser.SafehWnd(), "Setting Identity Theft Expenses", LogFileName);
				if(browser.SelectListByIdSetBySelection ("HO_Coverages_LimitsObj_Identity Theft Expenses", identityTheft
				                                         , new string[]{"Highlight","NoRegEx","ForceChangeById"}) == "NoPage") return "Closed Unexpectedly";
				infoBox.Update (browser.SafehWnd(), "Setting Loss Assessments", LogFileName);
				if(browser.SelectListByIdSetBySelection ("HO_Coverages_LimitsObj_Loss Assessments", lossAssessment
				                                         , new string[]{"Highlight","NoRegEx","ForceChangeById"}) == "NoPage") return "Closed Unexpectedly";
				infoBox.Update (browser.SafehWnd(), "Opening Discounts Tab", LogFileName);
				browser.DivByTextClick ("Discounts/ Rewards", new string[]{"NoRegEx"});
				infoBox.Update (browser.SafehWnd(), "Setting Full Pay?", LogFileName);
				// payment holds a radio id rather than option text, so the Full Pay answer is
				// whichever radio that prepared id names.
				if(browser.RadioButtonByIdClick (payment, new string[]{"Highlight","NoRegEx"}) == "NoPage") return "Closed Unexpectedly";
			}
			// Everything from here on runs on each call, so returning to this page requests the
			// premium again even though the fields are not re-entered.
			CF.WaitUsingTicks(1);
			infoBox.Update (browser.SafehWnd(), "Clicked Update Premium Button", LogFileName);
			if(browser.ButtonByIdClick("HO_Coverages_UpdatePremiumBtn", new string[]{"NoRegEx","Highlight"}) == "NoPage") return "Closed Unexpectedly";
			else{
				WaitForSpinner();
				CheckForError();
				// PremiumPage runs after the spinner wait and error check, before the wait for the
				// page to change.
				PremiumPage();
				// Polls until the Update Premium button is gone, checking for errors each pass, or
				// until a global flag stops quoting.
				while (browser.ButtonByIdExists("HO_Coverages_UpdatePremiumBtn") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) {
					CheckForError();
					CF.WaitUsingTicks(1);
				}
				infoBox.Update (browser.SafehWnd(), "Page Loading...", LogFileName);
				Logging.writeLog("Method: Coverages End", LogFileName);
				return "";
			}
		}
	}
}
