/*
 * Fills four wizard pages of a new property submission and the property-information prefill popup
 * in a browser, then moves the wizard forward. Each page method enters its fields only on the
 * first visit, guarded by a visited flag. It then clicks Next itself when handsFree is set, or
 * prompts the user to do it. After that it polls until that page's title bar is gone or a global
 * cancel or next-site flag is set. While polling, CheckForErrors reads the page's alert texts; in
 * handsFree mode any error records a zero quote, marks the quote invalid, logs out and returns the
 * error text. A browser call reporting "NoPage" makes the method return "Closed Unexpectedly", and
 * an empty string means the page was left normally.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using OpenQA.Selenium;
using CyviRix.Automation;

namespace CyviRix
{
	public sealed partial class Site_CitizensPolicyCenter_Home : WebSitePropertyCarrier, IDisposable
	{
		/// <summary>
		/// Returns "" once the NewSubmissionScreen title bar is gone or QRGlobals.CancelQuoting or
		/// NextSite is set. Quote type and default effective date are entered only when
		/// NewSubmissionPageVisited is false, so coming back to this page after a manual correction
		/// leaves them as the user set them.
		/// </summary>
		private string NewSubmissionPage()
		{
			infoBox.Update(browser.SafehWnd(), "New Submission Page", LogFileName, false);
			if (!NewSubmissionPageVisited)
			{
				NewSubmissionPageVisited = true;
				infoBox.Update(browser.SafehWnd(), "Setting Quote Type", LogFileName, false);
				if (browser.SelectListByNameSetBySelection("QuoteType", "Quick Quote", new string[2] { "Highlight", "UseRegEx" }) == "NoPage")
				{
					return "Closed Unexpectedly";
				}
				browser.WaitForComplete(10);
				CF.WaitUsingTicks(1);
				infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName, false);
				if (browser.TextBoxByNameSetValue("DefaultPPEffDate", propertyPolicyEffectiveDate, new string[1] { "Highlight" }) == "NoPage")
				{
					return "Closed Unexpectedly";
				}
				browser.WaitForComplete(10);
				CF.WaitUsingTicks(1);
			}
			// With handsFree the add-submission button is clicked here; otherwise the last
			// argument true shows a prompt and the user clicks it.
			if (handsFree)
			{
				infoBox.Update(browser.SafehWnd(), "Clicked New Submission", LogFileName, false);
				if (browser.DivByIdClick("1-addSubmission", new string[2] { "Highlight", "UseRegEx" }) == "NoPage")
				{
					return "Closed Unexpectedly";
				}
			}
			else
			{
				infoBox.Update(browser.SafehWnd(), "Account Page complete.  Verify Information and Click Select by Personal Residential", LogFileName, true);
			}
			// Once an error or the disabled-button message has been shown, flag stops further
			// checks, so the loop only waits for the screen to close and the message is not
			// repeated every tick.
			bool flag = false;
			while (browser.DivByIdExists("NewSubmissionScreen-ttlBar", new string[1] { "UseRegEx" }) && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
			{
				CF.WaitUsingTicks(1);
				if (flag)
				{
					continue;
				}
				List<string> list = CheckForErrors();
				// Example: one error "X" gives text "X"; three errors give "Multiple Errors on
				// Page", and in handsFree mode all three lines are added to pqMessages.
				if (list.Count() >= 1)
				{
					flag = true;
					string text = "Multiple Errors on Page";
					if (list.Count() == 1)
					{
						text = list[0];
					}
					if (handsFree)
					{
						if (list.Count() > 1)
						{
							// The joined errors are appended with no leading newline, directly
							// after whatever pqMessages already holds.
							pqMessages += $"{string.Join(Environment.NewLine, (IEnumerable<string>)list)}";
						}
						// No policy id exists yet, so the second argument is empty; only
						// PropertyAddressPage passes one, taken from GetPolicyId after SaveDraft.
						CreateZeroQuote(text, "", pqMessages);
						valid = false;
						LogOut(true);
						return text;
					}
					infoBox.Update(browser.SafehWnd(), text + ". Correct to continue with quote.", LogFileName, true);
				}
				else if (browser.ElementByIdGetAttributeValue("1-addSubmission", "aria-disabled", new string[1] { "UseRegEx" }) == "true")
				{
					// This is reached only when no errors were found and the add button has
					// aria-disabled "true". Unlike the error branch, CreateZeroQuote runs here in
					// both modes, before handsFree is checked.
					string text = "Quick Quote for Personal Residential is disabled. Unable to continue.";
					CreateZeroQuote(text, "", pqMessages);
					if (handsFree)
					{
						valid = false;
						LogOut(true);
						return text;
					}
					infoBox.Update(browser.SafehWnd(), text + " Close site to continue with next quote.", LogFileName, true);
					flag = true;
				}
			}
			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
			return "";
		}

		/// <summary>
		/// Returns the distinct alert messages on the page, or an empty list when the outer check
		/// fails, the browser is not AutomateChrome, or an exception occurs; exceptions are logged.
		/// It looks for gw-alert-error divs first and uses gw-message-and-suffix divs only when
		/// none are found. It then takes the gw-message text for each one.
		/// </summary>
		private List<string> CheckForErrors()
		{
			if (browser.DivByClassExists("", new string[1] { "UseRegEx" }))
			{
				try
				{
					if (((object)browser) is AutomateChrome)
					{
						AutomateChrome automateChrome = (AutomateChrome)(object)browser;
						ReadOnlyCollection<IWebElement> errorElements = automateChrome._driver.FindElements(By.XPath("//div[contains(@class, \"gw-alert-error\")]"));
						if (!errorElements.Any())
						{
							errorElements = automateChrome._driver.FindElements(By.XPath("//div[contains(@class, \"gw-message-and-suffix\")]"));
						}
						// Texts containing the Clearinghouse notice are dropped, so the polling
						// loops do not treat it as an error; PolicyInfoPage handles that notice by
						// clicking Next again.
						List<string> list = errorElements.Select((IWebElement x) => x.FindElement(By.XPath("//div[contains(@class, \"gw-message\")]"))?.Text).Where(delegate(string x)
						{
							var result = x;
							return !result.Contains("must be submitted through the Clearinghouse");
						}).Distinct().ToList();
						return list;
					}
				}
				catch (Exception ex)
				{
					Logging.writeLog("Error in CheckForErrors Method: " + ex.Message, LogFileName);
				}
			}
			return new List<string>();
		}

		/// <summary>
		/// Works like NewSubmissionPage. It sets perils, the contents-only answer, the structure or
		/// mobile-home answer and the policy type once, then advances, then polls the
		/// PreQualificationScreen title bar. There is no disabled-button check here.
		/// </summary>
		private string PolicyTypePage()
		{
			infoBox.Update(browser.SafehWnd(), "Policy Type Page", LogFileName, false);
			if (!PolicyTypePageVisited)
			{
				PolicyTypePageVisited = true;
				infoBox.Update(browser.SafehWnd(), "Setting Perils to Quote", LogFileName, false);
				if (browser.SelectListByNameSetBySelection("perils", perilsToQuote, new string[2] { "UseRegEx", "Highlight" }) == "NoPage")
				{
					return "Closed Unexpectedly";
				}
				browser.WaitForComplete(10);
				CF.WaitUsingTicks(2);
				infoBox.Update(browser.SafehWnd(), "Setting Contents Only Coverage", LogFileName, false);
				// The contentsOnly bool is lowercased to "true" or "false" to match the radio
				// button values.
				if (browser.RadioButtonByNameAndValueClick("Contentsonly", $"{contentsOnly}".ToLower(), new string[2] { "UseRegEx", "Highlight" }) == "NoPage")
				{
					return "Closed Unexpectedly";
				}
				browser.WaitForComplete(10);
				CF.WaitUsingTicks(2);
				infoBox.Update(browser.SafehWnd(), "Setting Structure", LogFileName, false);
				// When contentsOnly is false, the structure goes into the ResidenceType list.
				// Otherwise the mobile-home radio is answered instead, trying the name
				// "IsMobileHome" first and then "IsMobilehome". The answer is "true" only when
				// structure is exactly "Mobile Home" and "false" for any other value. If neither
				// radio exists, nothing is set.
				if (!contentsOnly)
				{
					if (browser.SelectListByNameSetBySelection("ResidenceType", structure, new string[2] { "Highlight", "UseRegEx" }) == "NoPage")
					{
						return "Closed Unexpectedly";
					}
				}
				else if (browser.RadioButtonByNameExists("IsMobileHome", new string[1] { "UseRegEx" }))
				{
					if (browser.RadioButtonByNameAndValueClick("IsMobileHome", $"{structure == "Mobile Home"}".ToLower(), new string[2] { "UseRegEx", "Highlight" }) == "NoPage")
					{
						return "Closed Unexpectedly";
					}
				}
				else if (browser.RadioButtonByNameExists("IsMobilehome", new string[1] { "UseRegEx" }) && browser.RadioButtonByNameAndValueClick("IsMobilehome", $"{structure == "Mobile Home"}".ToLower(), new string[2] { "UseRegEx", "Highlight" }) == "NoPage")
				{
					return "Closed Unexpectedly";
				}
				browser.WaitForComplete(10);
				CF.WaitUsingTicks(1);
				infoBox.Update(browser.SafehWnd(), "Setting Policy Type", LogFileName, false);
				if (browser.SelectListByNameSetBySelection("HOPolicyType", policyType, new string[2] { "UseRegEx", "Highlight" }) == "NoPage")
				{
					return "Closed Unexpectedly";
				}
				browser.WaitForComplete(10);
				CF.WaitUsingTicks(1);
			}
			if (handsFree)
			{
				infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName, false);
				if (browser.DivByIdClick("SubmissionWizard-Next", new string[2] { "Highlight", "NoRegEx" }) == "NoPage")
				{
					return "Closed Unexpectedly";
				}
				browser.WaitForComplete(10);
			}
			else
			{
				infoBox.Update(browser.SafehWnd(), "Policy Type Page complete. Verify Information and Click Next", LogFileName, true);
			}
			bool flag = false;
			// Errors are handled as on the new submission page, but disabled-button detection is
			// absent.
			while (browser.DivByIdExists("PreQualificationScreen-ttlBar", new string[1] { "UseRegEx" }) && !(QRGlobals.NextSite || QRGlobals.CancelQuoting))
			{
				CF.WaitUsingTicks(1);
				if (flag)
				{
					continue;
				}
				List<string> list = CheckForErrors();
				if (list.Count() >= 1)
				{
					flag = true;
					string text = "Multiple Errors on Page";
					if (list.Count() == 1)
					{
						text = list[0];
					}
					if (handsFree)
					{
						if (list.Count() > 1)
						{
							pqMessages += $"{string.Join(Environment.NewLine, (IEnumerable<string>)list)}";
						}
						CreateZeroQuote(text, "", pqMessages);
						valid = false;
						LogOut(true);
						return text;
					}
					infoBox.Update(browser.SafehWnd(), text + ". Correct to continue with quote.", LogFileName, true);
				}
			}
			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
			return "";
		}

		/// <summary>
		/// Answers the SSN question with "false" and enters the same propertyPolicyEffectiveDate
		/// used on the new submission page. It also sets the prior-insurance surcharge from
		/// noPriorSurcharge and fills the organization description only when that box is present.
		/// It then advances and polls PolicyInfoScreen.
		/// </summary>
		private string PolicyInfoPage()
		{
			infoBox.Update(browser.SafehWnd(), "Policy Info Page", LogFileName, false);
			if (!PolicyInfoPageVisited)
			{
				PolicyInfoPageVisited = true;
				infoBox.Update(browser.SafehWnd(), "Setting SSN", LogFileName, false);
				if (browser.RadioButtonByNameAndValueClick("SSNQuestion", "false", new string[2] { "UseRegEx", "Highlight" }) == "NoPage")
				{
					return "Closed Unexpectedly";
				}
				browser.WaitForComplete(10);
				CF.WaitUsingTicks(1);
				infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName, false);
				if (browser.TextBoxByNameSetValue("EffectiveDate", propertyPolicyEffectiveDate, new string[1] { "Highlight" }) == "NoPage")
				{
					return "Closed Unexpectedly";
				}
				browser.WaitForComplete(10);
				CF.WaitUsingTicks(1);
				infoBox.Update(browser.SafehWnd(), "Setting Prior Insurance Surcharge", LogFileName, false);
				if (browser.RadioButtonByNameAndValueClick("priorInsuranceSurcharge", $"{noPriorSurcharge}".ToLower(), new string[2] { "UseRegEx", "Highlight" }) == "NoPage")
				{
					return "Closed Unexpectedly";
				}
				browser.WaitForComplete(10);
				CF.WaitUsingTicks(1);
				if (browser.TextBoxByNameExists("OrganizationTypeOtherDescription", new string[1] { "UseRegEx" }))
				{
					var value = client.EntityName;
					// Example: an empty EntityName with NameFirst "Ann" and NameLast "Lee" gives
					// "Ann Lee".
					if (string.IsNullOrEmpty(value))
					{
						value = client.NameFirst + " " + client.NameLast;
					}
					infoBox.Update(browser.SafehWnd(), "Setting Description", LogFileName, false);
					if (browser.TextBoxByNameSetValue("OrganizationTypeOtherDescription", value, new string[2] { "Highlight", "UseRegEx" }) == "NoPage")
					{
						return "Closed Unexpectedly";
					}
					browser.WaitForComplete(10);
					CF.WaitUsingTicks(1);
				}
			}
			if (handsFree)
			{
				infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName, false);
				if (browser.DivByIdClick("SubmissionWizard-Next", new string[2] { "Highlight", "NoRegEx" }) == "NoPage")
				{
					return "Closed Unexpectedly";
				}
				browser.WaitForComplete(10);
				CF.WaitUsingTicks(1);
				// While the Clearinghouse notice stays visible, Next is clicked again until
				// CF.ElapsedTime(dtTop) reaches 20. If the notice is still shown after that, the
				// polling loop below takes over.
				DateTime dtTop = DateTime.Now;
				while (browser.DivByTextIsVisible("must be submitted through the Clearinghouse", new string[1] { "UseRegEx" }) && CF.ElapsedTime(dtTop) < 20.0)
				{
					infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName, false);
					if (browser.DivByIdClick("SubmissionWizard-Next", new string[2] { "Highlight", "NoRegEx" }) == "NoPage")
					{
						return "Closed Unexpectedly";
					}
					browser.WaitForComplete(10);
				}
			}
			else
			{
				infoBox.Update(browser.SafehWnd(), "Policy Info Page complete. Verify Information and Click Next", LogFileName, true);
			}
			bool flag = false;
			while (browser.DivByIdExists("PolicyInfoScreen-ttlBar", new string[1] { "UseRegEx" }) && !(QRGlobals.NextSite || QRGlobals.CancelQuoting))
			{
				CF.WaitUsingTicks(1);
				if (flag)
				{
					continue;
				}
				List<string> list = CheckForErrors();
				if (list.Count() >= 1)
				{
					flag = true;
					string text = "Multiple Errors on Page";
					if (list.Count() == 1)
					{
						text = list[0];
					}
					if (handsFree)
					{
						if (list.Count() > 1)
						{
							pqMessages += $"{string.Join(Environment.NewLine, (IEnumerable<string>)list)}";
						}
						CreateZeroQuote(text, "", pqMessages);
						valid = false;
						LogOut(true);
						return text;
					}
					infoBox.Update(browser.SafehWnd(), text + ". Correct to continue with quote.", LogFileName, true);
				}
			}
			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
			return "";
		}

		/// <summary>
		/// Enters the address, runs the property-information retrieve and accepts its popup. It
		/// then fills terrain, territory and protection class only where the page left them blank,
		/// and advances. If the next screen shows "Name is null" or the XML parse error, it reruns
		/// the retrieve before treating the errors as final.
		/// </summary>
		private string PropertyAddressPage()
		{
			infoBox.Update(browser.SafehWnd(), "Property Address Page", LogFileName, false);
			if (!PropertyAddressPageVisited)
			{
				PropertyAddressPageVisited = true;
				if (!addressSame || string.IsNullOrWhiteSpace(browser.TextBoxByNameGetValue("AddressLine1", new string[1] { "UseRegEx" })))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName, false);
					if (browser.TextBoxByNameSetValue("AddressLine1", propertyAddress, new string[2] { "Highlight", "UseRegEx" }) == "NoPage")
					{
						return "Closed Unexpectedly";
					}
					browser.WaitForComplete(10);
					CF.WaitUsingTicks(1);
					if (!string.IsNullOrWhiteSpace(address2))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Address Line 2", LogFileName, false);
						if (browser.TextBoxByNameSetValue("AddressLine2", address2, new string[2] { "Highlight", "UseRegEx" }) == "NoPage")
						{
							return "Closed Unexpectedly";
						}
						browser.WaitForComplete(10);
						CF.WaitUsingTicks(1);
					}
					infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName, false);
					if (browser.TextBoxByNameSetValue("PostalCode", ho.Zip, new string[2] { "Highlight", "UseRegEx" }) == "NoPage")
					{
						return "Closed Unexpectedly";
					}
					browser.WaitForComplete(10);
					CF.WaitUsingTicks(1);
					infoBox.Update(browser.SafehWnd(), "Clicked Prefill", LogFileName, false);
					// The postal-code autofill icon is clicked after the zip is entered, and the
					// city is then written over whatever autofill put there.
					if (browser.DivByIdClick("PostalCode-AutoFillIcon", new string[2] { "Highlight", "UseRegEx" }) == "NoPage")
					{
						return "Closed Unexpectedly";
					}
					browser.WaitForComplete(10);
					CF.WaitUsingTicks(1);
					infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName, false);
					if (browser.TextBoxByNameSetValue("City", ho.City, new string[2] { "Highlight", "UseRegEx" }) == "NoPage")
					{
						return "Closed Unexpectedly";
					}
					browser.WaitForComplete(10);
					CF.WaitUsingTicks(1);
				}
				if (browser.SelectListByNameGetSelection("PropertyInfoStatus", new string[1] { "UseRegEx" }) != "Completed")
				{
					CF.WaitUsingTicks(1);
					infoBox.Update(browser.SafehWnd(), "Retrieving Property Information", LogFileName, false);
					if (browser.SelectListByNameSetBySelection("PropertyInfoStatus", "<none selected>", new string[2] { "Highlight", "UseRegEx" }) == "NoPage")
					{
						return "Closed Unexpectedly";
					}
					CF.WaitUsingTicks(2);
					browser.WaitForComplete(10);
					if (browser.SelectListByNameSetBySelection("PropertyInfoStatus", "Retrieve", new string[2] { "Highlight", "UseRegEx" }) == "NoPage")
					{
						return "Closed Unexpectedly";
					}
					browser.WaitForComplete(10);
					CF.WaitUsingTicks(5);
					DateTime dtTop = DateTime.Now;
					// Waits for the prefill popup until CF.ElapsedTime reaches 30 or a global flag
					// is set. The CheckForErrors result is discarded here.
					// PropertyInformationResultsPage's return value is also ignored, so a "NoPage"
					// there does not end this method.
					while (!browser.DivByIdExists("PrefillPopup-ttlBar", new string[1] { "UseRegEx" }) && CF.ElapsedTime(dtTop) < 30.0 && !(QRGlobals.CancelQuoting || QRGlobals.NextSite))
					{
						CF.WaitUsingTicks(1);
						CheckForErrors();
					}
					if (browser.DivByIdExists("PrefillPopup-ttlBar", new string[1] { "UseRegEx" }))
					{
						PropertyInformationResultsPage();
					}
					var terrainSelection = browser.SelectListByNameGetSelection("Terrain", new string[1] { "UseRegEx" });
					if (string.IsNullOrWhiteSpace(terrainSelection) || terrainSelection == "<none>")
					{
						if (string.IsNullOrWhiteSpace(ho.Terrain))
						{
							ho.Terrain = CF.TerrainCalculation(ho.County, ho.MilesToCoast);
						}
						string text = "B";
						if (!string.IsNullOrWhiteSpace(ho.Terrain))
						{
							text = ho.Terrain;
						}
						infoBox.Update(browser.SafehWnd(), "Setting Terrain", LogFileName, false);
						if (browser.SelectListByNameSetBySelection("Terrain", text, new string[2] { "Highlight", "UseRegEx" }) == "NoPage")
						{
							return "Closed Unexpectedly";
						}
						browser.WaitForComplete(10);
						CF.WaitUsingTicks(1);
					}
					// siteTerritoryCode is read from the prefill popup. A value of "0" makes the
					// territory get set even when the box is filled, and an empty or "0" code falls
					// back to ho.Territory.
					if (string.IsNullOrWhiteSpace(browser.TextBoxByNameGetValue("PersonalMultiTerritory", new string[1] { "UseRegEx" })) || siteTerritoryCode == "0")
					{
						// Example: siteTerritoryCode "0" and ho.Territory "123" search for "123".
						// If territoryCd ends up empty, or the search icon is absent, only the
						// waits below run.
						infoBox.Update(browser.SafehWnd(), "Setting Territory Code", LogFileName, false);
						var territoryCd = siteTerritoryCode;
						if (string.IsNullOrEmpty(siteTerritoryCode) || siteTerritoryCode == "0")
						{
							territoryCd = ho.Territory;
						}
						if (!string.IsNullOrEmpty(territoryCd))
						{
							if (browser.DivByIdExists("PersonalMultiTerritory-SelectPersonalMultiTerritory", new string[1] { "UseRegEx" }))
							{
								infoBox.Update(browser.SafehWnd(), "Clicking Search Icon by Territory", LogFileName, false);
								if (browser.DivByIdClick("PersonalMultiTerritory-SelectPersonalMultiTerritory", new string[2] { "Highlight", "UseRegEx" }) == "NoPage")
								{
									return "Closed Unexpectedly";
								}
								browser.WaitForComplete(10);
								CF.WaitUsingTicks(1);
								if (browser.TextBoxByNameExists("HOMultiGISTerritoryExtSearchDV-Code", new string[1] { "UseRegEx" }))
								{
									infoBox.Update(browser.SafehWnd(), "Setting Territory Code", LogFileName, false);
									if (browser.TextBoxByNameSetValue("HOMultiGISTerritoryExtSearchDV-Code", territoryCd, new string[2] { "Highlight", "UseRegEx" }) == "NoPage")
									{
										return "Closed Unexpectedly";
									}
									browser.WaitForComplete(10);
									CF.WaitUsingTicks(1);
								}
								infoBox.Update(browser.SafehWnd(), "Clicking Search", LogFileName, false);
								if (browser.DivByIdClick("HOMultiPerilTerritoryExtSearchPopup-HOMultiPerilTerrExtSearchScreen-HOMultiGISTerritoryExtSearchDV-SearchAndResetInputSet-SearchLinksInputSet-Search", new string[2] { "Highlight", "NoRegEx" }) == "NoPage")
								{
									return "Closed Unexpectedly";
								}
								browser.WaitForComplete(10);
								CF.WaitUsingTicks(1);
								// Row selection runs only with AutomateChrome. The first result
								// row whose text contains territoryCd is used, its code cell
								// replaces territoryCd, and its Select cell is clicked. When no
								// row matches or an exception occurs, "Return to Property Address
								// Info" is clicked instead and no territory is chosen.
								if (((object)browser) is AutomateChrome)
								{
									try
									{
										AutomateChrome automateChrome = (AutomateChrome)(object)browser;
										IWebElement territoryRow = ((IEnumerable<IWebElement>)automateChrome.FindElementsByXPath("//tr[contains(@id, \"HOMultiPerilTerritoryExtSearchPopup-HOMultiPerilTerrExtSearchScreen\")]")).FirstOrDefault((IWebElement x) => x.Text.Contains(territoryCd));
										if (territoryRow != null)
										{
											territoryCd = territoryRow.FindElement(By.Id("HOMultiPerilTerritoryExtSearchPopup-HOMultiPerilTerrExtSearchScreen-0-code")).Text;
											infoBox.Update(browser.SafehWnd(), "Clicking Select", LogFileName, false);
											automateChrome.HighlightElement(territoryRow);
											automateChrome.ClickElement(territoryRow.FindElement(By.Id("HOMultiPerilTerritoryExtSearchPopup-HOMultiPerilTerrExtSearchScreen-0-_Select")), new string[0]);
											// Example: code "123" appends a newline, "Territory
											// 123 used to complete quote." and another newline to
											// pqMessages.
											pqMessages = pqMessages + Environment.NewLine + "Territory " + territoryCd + " used to complete quote." + Environment.NewLine;
										}
										else
										{
											infoBox.Update(browser.SafehWnd(), "Clicking Return to Property Address Info", LogFileName, false);
											browser.DivByTextClick("Return to Property Address Info", new string[1] { "NoRegEx" });
										}
									}
									catch (Exception ex2)
									{
										Logging.writeLog("Error getting Territory: " + ex2.Message, LogFileName);
										infoBox.Update(browser.SafehWnd(), "Clicking Return to Property Address Info", LogFileName, false);
										browser.DivByTextClick("Return to Property Address Info", new string[1] { "NoRegEx" });
									}
								}
							}
						}
						browser.WaitForComplete(10);
						CF.WaitUsingTicks(1);
					}
					var protectionClassSelection = browser.SelectListByNameGetSelection("ProtectionClass", new string[1] { "UseRegEx" });
					if (string.IsNullOrWhiteSpace(protectionClassSelection) || protectionClassSelection == "<none>")
					{
						infoBox.Update(browser.SafehWnd(), "Setting Protection Class", LogFileName, false);
						if (browser.SelectListByNameSetBySelection("ProtectionClass", protectionClass, new string[2] { "Highlight", "UseRegEx" }) == "NoPage")
						{
							return "Closed Unexpectedly";
						}
						browser.WaitForComplete(10);
						CF.WaitUsingTicks(1);
					}
				}
			}
			if (handsFree)
			{
				infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName, false);
				if (browser.DivByIdClick("SubmissionWizard-Next", new string[2] { "Highlight", "NoRegEx" }) == "NoPage")
				{
					return "Closed Unexpectedly";
				}
				browser.WaitForComplete(10);
			}
			else
			{
				infoBox.Update(browser.SafehWnd(), "Property Address Page complete.  Verify Information and Click Next", LogFileName, true);
			}
			// Errors on the HOLocationHOEScreen are handled below, with one retry path before the
			// usual zero-quote handling.
			bool flag = false;
			while (browser.DivByIdExists("HOLocationHOEScreen-ttlBar", new string[1] { "UseRegEx" }) && !(QRGlobals.NextSite || QRGlobals.CancelQuoting))
			{
				CF.WaitUsingTicks(1);
				if (flag)
				{
					continue;
				}
				List<string> list = CheckForErrors();
				if (list.Any())
				{
					// The condition tests the whole list rather than item, so the retry runs on
					// the first iteration and the break limits it to once per poll. It can run
					// again on a later poll while flag is still false.
					foreach (var item in list)
					{
						if (list.Any((string x) => x.Contains("Name is null")) || list.Any((string x) => x.Contains("Unable to parse XML from input stream using schemas")))
						{
							infoBox.Update(browser.SafehWnd(), "Attempting to solve error", LogFileName, false);
							infoBox.Update(browser.SafehWnd(), "Retrieving Property Information again", LogFileName, false);
							if (browser.SelectListByNameSetBySelection("PropertyInfoStatus", "<none selected>", new string[2] { "Highlight", "UseRegEx" }) == "NoPage")
							{
								return "Closed Unexpectedly";
							}
							CF.WaitUsingTicks(2);
							browser.WaitForComplete(10);
							if (browser.SelectListByNameSetBySelection("PropertyInfoStatus", "Retrieve", new string[2] { "Highlight", "UseRegEx" }) == "NoPage")
							{
								return "Closed Unexpectedly";
							}
							browser.WaitForComplete(10);
							CF.WaitUsingTicks(5);
							var dtTop2 = DateTime.Now;
							// Unlike the first retrieve, this wait does not call CheckForErrors.
							while (!browser.DivByIdExists("PrefillPopup-ttlBar", new string[1] { "UseRegEx" }) && CF.ElapsedTime(dtTop2) < 30.0 && !(QRGlobals.CancelQuoting || QRGlobals.NextSite))
							{
								CF.WaitUsingTicks(1);
							}
							if (browser.DivByIdExists("PrefillPopup-ttlBar", new string[1] { "UseRegEx" }))
							{
								PropertyInformationResultsPage();
							}
							break;
						}
					}
					// Errors are read again after any retry, so only those still present are
					// reported.
					list = CheckForErrors();
					if (list.Count() >= 1)
					{
						flag = true;
						string text = "Multiple Errors on Page";
						if (list.Count() == 1)
						{
							text = list[0];
						}
						if (handsFree)
						{
							if (list.Count() > 1)
							{
								pqMessages += $"{string.Join(Environment.NewLine, (IEnumerable<string>)list)}";
							}
							// Unlike the other pages, the draft is saved first, and the id from
							// GetPolicyId goes into the zero quote.
							SaveDraft();
							var policyId = GetPolicyId();
							CreateZeroQuote(text, policyId, pqMessages);
							valid = false;
							LogOut(true);
							return text;
						}
						infoBox.Update(browser.SafehWnd(), text + ". Correct to continue with quote.", LogFileName, true);
					}
				}
			}
			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
			return "";
		}

		/// <summary>
		/// Handles the prefill popup. It answers the fire-hydrant radio only when it is enabled and
		/// stores the popup's territory text in siteTerritoryCode. It then clicks Accept Returned
		/// and waits for the popup to close. PropertyAddressPage reads siteTerritoryCode right
		/// after this returns.
		/// </summary>
		private string PropertyInformationResultsPage()
		{
			infoBox.Update(browser.SafehWnd(), "Policy Info Page", LogFileName, false);
			if (!browser.RadioButtonByNameIsDisabled("ProtectionClassNearFireHydrant", new string[1] { "UseRegEx" }))
			{
				infoBox.Update(browser.SafehWnd(), "Setting Within 1000ft of Fire Hydrant", LogFileName, false);
				if (browser.RadioButtonByNameAndValueClick("ProtectionClassNearFireHydrant", fireHydrantWithin1000ft, new string[2] { "UseRegEx", "Highlight" }) == "NoPage")
				{
					return "Closed Unexpectedly";
				}
				browser.WaitForComplete(10);
				CF.WaitUsingTicks(1);
			}
			if (browser.DivByIdExists("PrefillPopup-PrefillPropertyInfoDV-plterritory", new string[1] { "NoRegEx" }))
			{
				// When the territory div is absent, siteTerritoryCode keeps its earlier value.
				siteTerritoryCode = browser.DivByIdGetText("PrefillPopup-PrefillPropertyInfoDV-plterritory", new string[1] { "NoRegEx" });
			}
			infoBox.Update(browser.SafehWnd(), "Clicked Accept Returned", LogFileName, false);
			if (browser.DivByIdClick("PrefillPopup-AcceptReturned", new string[2] { "Highlight", "NoRegEx" }) == "NoPage")
			{
				return "Closed Unexpectedly";
			}
			browser.WaitForComplete(10);
			// This wait has no time limit: only the popup closing or a global flag ends it.
			while (browser.DivByIdExists("PrefillPopup-ttlBar", new string[1] { "UseRegEx" }) && !(QRGlobals.NextSite || QRGlobals.CancelQuoting))
			{
				CF.WaitUsingTicks(1);
			}
			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
			CF.WaitUsingTicks(2);
			return "";
		}
	}
}
