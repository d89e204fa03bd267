/*
 * Fills in the home interview features page of a quote flow one field group at a time: garage,
 * pool, heating, fuel tank, plumbing, utility updates and safety features. Each field is set only
 * when its input value calls for it and its named element is present. Filling runs only while
 * InterviewFeaturesPageVisited is false, and only when the browser is an AutomateChrome, whose
 * driver the visibility waits need. Every fill helper signals failure with a non-empty string,
 * which ends the method early. The page is then advanced by clicking Next or by the user, and the
 * method blocks until the Features text is gone or quoting is cancelled or moved on.
 */
using CyviRix.Automation;
using System;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using SeleniumExtras.WaitHelpers;

namespace CyviRix
{
	public sealed partial class Site_NationalGeneral_Home : WebSitePropertyCarrier
	{
		/// <summary>
		/// Returns an empty string once the page has been left. It returns "Closed Unexpectedly"
		/// when any fill helper gives a non-empty result, and "Close Unexpectedly" when clicking
		/// Next yields "NoPage". The two failure texts differ, so only a non-empty check covers
		/// both.
		/// </summary>
		string InterviewFeaturesPage()
		{
			infoBox.Update(browser.SafehWnd(), "Interview Features Page", LogFileName, false);
			if (!InterviewFeaturesPageVisited)
			{
				// The flag is set before any field is touched. A second call, even one after an
				// exception cut filling short, skips straight to the Next step and never refills
				// the page.
				InterviewFeaturesPageVisited = true;
				AutomateChrome cdrvr = browser as AutomateChrome;
				// When browser is not an AutomateChrome, cdrvr is null and every field is skipped,
				// but the flag is still set and the Next step still runs. The cast is needed for
				// cdrvr._driver, which each WebDriverWait below uses.
				bool contactChromeDriverForPageInfo = cdrvr != null;
				if (contactChromeDriverForPageInfo)
				{
					// Any exception not caught by an inner block reaches the empty catch at the
					// end. It silently drops the remaining fields and falls through to the Next
					// step, so a partial fill is not reported to the caller.
					try
					{
						// Despite the variable name, each value is an element name attribute,
						// matched by the ByName helpers and By.Name, not an XPath expression. The
						// same variable is reassigned for every field.
						string xPath = "PolicyData.PL_AdditionalStructures_Garage";
						// The garage type and car-space fields are nested here, so they are looked
						// up only after the garage checkbox has been clicked, and only when
						// garageOrCarport is true.
						if (garageOrCarport && browser.ElementByNameExists(xPath, "NoRegEx"))
						{
							infoBox.Update(browser.SafehWnd(), "Setting Does this home have any of the following - Garage/Carport", LogFileName, false);
							if (!string.IsNullOrEmpty(CheckboxByNameClick(xPath, "WaitForLoading")))
								return "Closed Unexpectedly"; //return "Closed Unexpectedly" or "Close Unexpectedly"
							xPath = "PolicyData.TypeGarageCarport";
							if (browser.ElementByNameExists(xPath, "NoRegEx"))
							{
								infoBox.Update(browser.SafehWnd(), "Setting Type of garage or carport", LogFileName, false);
								if (!string.IsNullOrEmpty(InputSetValueByCustomDropdownName(xPath, garage, "Highlight", "NoRegEx", "WaitForLoading")))
									return "Closed Unexpectedly"; //return "Closed Unexpectedly" or "Close Unexpectedly"
							}
							xPath = "PolicyData.PL_NumberCarSpace";
							if (browser.ElementByNameExists(xPath, "NoRegEx"))
							{
								// An exception from the stepper is swallowed here. A failed
								// car-space entry leaves the field as it is, and filling continues
								// with the pool group.
								try
								{
									infoBox.Update(browser.SafehWnd(), "Setting How many cars are able to park in the garage?", LogFileName, false);
									if (!string.IsNullOrEmpty(NumericStepperByNameSetValue(xPath, garageCapacity)))
										return "Closed Unexpectedly"; //return "Closed Unexpectedly" or "Close Unexpectedly"
								}
								catch { }
							}
						}
						xPath = "PolicyData.PL_AdditionalStructures_Pool";
						if (poolAsBool && browser.ElementByNameExists(xPath, "NoRegEx"))
						{
							infoBox.Update(browser.SafehWnd(), "Setting Does this home have any of the following - Pool", LogFileName, false);
							if (!string.IsNullOrEmpty(CheckboxByNameClick(xPath, "WaitForLoading")))
								return "Closed Unexpectedly"; //return "Closed Unexpectedly" or "Close Unexpectedly"
							xPath = "PolicyData.PL_PoolType";
							// Pool type is matched against the radio options with UseRegEx, unlike
							// the NoRegEx dropdowns. An empty poolType leaves the radio untouched.
							if (!string.IsNullOrEmpty(poolType) && browser.ElementByNameExists(xPath, "NoRegEx"))
							{
								infoBox.Update(browser.SafehWnd(), "Setting Pool type", LogFileName, false);
								if (!string.IsNullOrEmpty(RadioButtonClickByParentName(xPath, poolType, "UseRegEx", "WaitForLoading")))
									return "Closed Unexpectedly"; //return "Closed Unexpectedly" or "Close Unexpectedly"
							}
							xPath = "PolicyData.PL_PoolFeatures_DivingBoard";
							// The diving board, fence and slide clicks each have their own flag
							// and omit the WaitForLoading option that the parent pool checkbox
							// passes.
							if (divingBoardAsBool && browser.ElementByNameExists(xPath, "NoRegEx"))
							{
								infoBox.Update(browser.SafehWnd(), "Checking Diving board", LogFileName, false);
								if (!string.IsNullOrEmpty(CheckboxByNameClick(xPath)))
									return "Closed Unexpectedly"; //return "Closed Unexpectedly" or "Close Unexpectedly"
							}
							xPath = "PolicyData.PL_PoolFeatures_4ftFence";
							if (poolFence && browser.ElementByNameExists(xPath, "NoRegEx"))
							{
								infoBox.Update(browser.SafehWnd(), "Checking 4 ft. fence with locking gate", LogFileName, false);
								if (!string.IsNullOrEmpty(CheckboxByNameClick(xPath)))
									return "Closed Unexpectedly"; //return "Closed Unexpectedly" or "Close Unexpectedly"
							}
							xPath = "PolicyData.PL_PoolFeatures_Slide";
							if (slide && browser.ElementByNameExists(xPath, "NoRegEx"))
							{
								infoBox.Update(browser.SafehWnd(), "Checking Slide", LogFileName, false);
								if (!string.IsNullOrEmpty(CheckboxByNameClick(xPath)))
									return "Closed Unexpectedly"; //return "Closed Unexpectedly" or "Close Unexpectedly"
							}
						}
						// Heating, fuel tank and plumbing have no input gate. Whenever the element
						// exists, it is set from primaryHeatingType, undergroundFuelTank or
						// plumbingType, whatever those hold.
						xPath = "PolicyData.PLHeatingType";
						if (browser.ElementByNameExists(xPath, "NoRegEx"))
						{
							infoBox.Update(browser.SafehWnd(), "Setting What is the primary heating type?", LogFileName, false);
							if (!string.IsNullOrEmpty(InputSetValueByCustomDropdownName(xPath, primaryHeatingType, "Highlight", "NoRegEx", "WaitForLoading")))
								return "Closed Unexpectedly"; //return "Closed Unexpectedly" or "Close Unexpectedly"
						}
						xPath = "PolicyData.UndergroundFuelTank";
						if (browser.ElementByNameExists(xPath, "NoRegEx"))
						{
							infoBox.Update(browser.SafehWnd(), "Setting Is there an underground fuel tank on the premises?", LogFileName, false);
							if (!string.IsNullOrEmpty(YesNoButtonByNameClickSpan(xPath, undergroundFuelTank)))
								return "Closed Unexpectedly"; //return "Closed Unexpectedly" or "Close Unexpectedly"
						}
						xPath = "PolicyData.PlumbingType";
						if (browser.ElementByNameExists(xPath, "NoRegEx"))
						{
							infoBox.Update(browser.SafehWnd(), "Setting What is the plumbing type?", LogFileName, false);
							if (!string.IsNullOrEmpty(InputSetValueByCustomDropdownName(xPath, plumbingType, "Highlight", "NoRegEx", "WaitForLoading")))
								return "Closed Unexpectedly"; //return "Closed Unexpectedly" or "Close Unexpectedly"
						}
						xPath = "PolicyData.HeatingUpdateYN";
						// The heating, plumbing and electrical update groups share one pattern.
						// Each clicks its Y/N checkbox, waits up to 3 seconds for the dependent
						// type control to be visible, picks the type, then enters the year.
						if (heatingUpdated && browser.ElementByNameExists(xPath, "NoRegEx"))
						{
							infoBox.Update(browser.SafehWnd(), "Setting Have any of the utility systems been updated or replaced? - Heating", LogFileName, false);
							if (!string.IsNullOrEmpty(CheckboxByNameClick(xPath, "WaitForLoading")))
								return "Closed Unexpectedly"; //return "Closed Unexpectedly" or "Close Unexpectedly"
							try
							{
								WebDriverWait wtd = new WebDriverWait(cdrvr._driver, TimeSpan.FromSeconds(3));
								xPath = "PolicyData.PLHeatingUpdate";
								// WebDriverWait keeps polling and ignores not-found errors. It
								// throws a timeout after 3 seconds if the control never shows, and
								// the empty catch below then skips both type and year before
								// moving on to the plumbing group.
								wtd.Until(ExpectedConditions.ElementIsVisible(By.Name(xPath)));
								if (browser.ElementByNameExists(xPath, "NoRegEx"))
								{
									infoBox.Update(browser.SafehWnd(), "Setting Heating update type", LogFileName, false);
									// Both Highlight and UseRegEx are passed, so heatingUpdateType
									// is treated as a pattern against the radio options.
									if (!string.IsNullOrEmpty(RadioButtonClickByParentName(xPath, heatingUpdateType, "Highlight", "UseRegEx", "WaitForLoading")))
										return "Closed Unexpectedly"; //return "Closed Unexpectedly" or "Close Unexpectedly"
								}
								xPath = "PolicyData.HeatingUpdateYear";
								if (browser.ElementByNameExists(xPath, "NoRegEx"))
								{
									infoBox.Update(browser.SafehWnd(), "Setting Heating update year", LogFileName, false);
									// The year goes into the unmasked-input element found under
									// the named parent, not into the named element itself.
									if (!string.IsNullOrEmpty(InputByParentNameSetValue("unmasked-input", xPath, ho.UpdateHeatingYear, "Highlight", "NoRegEx", "WaitForLoading")))
										return "Closed Unexpectedly"; //return "Closed Unexpectedly" or "Close Unexpectedly"
								}
							}
							catch { }
						}
						xPath = "PolicyData.PlumbingUpdateYN";
						if (plumbingUpdated && browser.ElementByNameExists(xPath, "NoRegEx"))
						{
							infoBox.Update(browser.SafehWnd(), "Setting Have any of the utility systems been updated or replaced? - Plumbing", LogFileName, false);
							if (!string.IsNullOrEmpty(CheckboxByNameClick(xPath, "WaitForLoading")))
								return "Closed Unexpectedly"; //return "Closed Unexpectedly" or "Close Unexpectedly"
							try
							{
								WebDriverWait wtd = new WebDriverWait(cdrvr._driver, TimeSpan.FromSeconds(3));
								// Same wait-then-fill sequence as heating. A timeout here skips
								// the plumbing type and year but not the electrical group.
								xPath = "PolicyData.PLPlumbingUpdated";
								wtd.Until(ExpectedConditions.ElementIsVisible(By.Name(xPath)));
								if (browser.ElementByNameExists(xPath, "NoRegEx"))
								{
									infoBox.Update(browser.SafehWnd(), "Setting Plumbing update type", LogFileName, false);
									if (!string.IsNullOrEmpty(RadioButtonClickByParentName(xPath, plumbingUpdateType, "Highlight", "UseRegEx", "WaitForLoading")))
										return "Closed Unexpectedly"; //return "Closed Unexpectedly" or "Close Unexpectedly"
								}
								xPath = "PolicyData.PlumbingUpdatedYear";
								if (browser.ElementByNameExists(xPath, "NoRegEx"))
								{
									infoBox.Update(browser.SafehWnd(), "Setting Plumbing update year", LogFileName, false);
									if (!string.IsNullOrEmpty(InputByParentNameSetValue("unmasked-input", xPath, ho.UpdatePlumbingYear, "Highlight", "NoRegEx", "WaitForLoading")))
										return "Closed Unexpectedly"; //return "Closed Unexpectedly" or "Close Unexpectedly"
								}
							}
							catch { }
						}
						xPath = "PolicyData.ElectricalUpdateYN";
						if (electricalUpdated && browser.ElementByNameExists(xPath, "NoRegEx"))
						{
							infoBox.Update(browser.SafehWnd(), "Setting Have any of the utility systems been updated or replaced? - Electrical", LogFileName, false);
							if (!string.IsNullOrEmpty(CheckboxByNameClick(xPath, "WaitForLoading")))
								return "Closed Unexpectedly"; //return "Closed Unexpectedly" or "Close Unexpectedly"
							try
							{
								WebDriverWait wtd = new WebDriverWait(cdrvr._driver, TimeSpan.FromSeconds(3));
								// These strings must match the page's element names exactly,
								// including the Electircal spelling. Any mismatch makes the wait
								// time out and silently skips the electrical type and year.
								xPath = "PolicyData.PLElectircalUpdated";
								wtd.Until(ExpectedConditions.ElementIsVisible(By.Name(xPath)));
								if (browser.ElementByNameExists(xPath, "NoRegEx"))
								{
									infoBox.Update(browser.SafehWnd(), "Setting Electrical update type", LogFileName, false);
									if (!string.IsNullOrEmpty(RadioButtonClickByParentName(xPath, electricalUpdateType, "Highlight", "UseRegEx", "WaitForLoading")))
										return "Closed Unexpectedly"; //return "Closed Unexpectedly" or "Close Unexpectedly"
								}
								CF.WaitUsingTicks(2);
								xPath = "PolicyData.ElectircalUpdatedYear";
								if (browser.ElementByNameExists(xPath, "NoRegEx"))
								{
									infoBox.Update(browser.SafehWnd(), "Setting Electrical update year", LogFileName, false);
									if (!string.IsNullOrEmpty(InputByParentNameSetValue("unmasked-input", xPath, ho.UpdateElectricalYear, "Highlight", "NoRegEx", "WaitForLoading")))
										return "Closed Unexpectedly"; //return "Closed Unexpectedly" or "Close Unexpectedly"
								}
							}
							catch { }
						}
						xPath = "PolicyData.FireDetection";
						// fireAlarm serves twice: a non-empty value turns on the checkbox, and the
						// same text is then chosen in the detection type dropdown. sprinklers and
						// burglarAlarm below work the same way.
						if (!string.IsNullOrEmpty(fireAlarm) && browser.ElementByNameExists(xPath, "NoRegEx"))
						{
							infoBox.Update(browser.SafehWnd(), "Setting Safety Features - Fire detection", LogFileName, false);
							if (!string.IsNullOrEmpty(CheckboxByNameClick(xPath, "WaitForLoading")))
								return "Closed Unexpectedly"; //return "Closed Unexpectedly" or "Close Unexpectedly"
							try
							{
								WebDriverWait wtd = new WebDriverWait(cdrvr._driver, TimeSpan.FromSeconds(3));
								xPath = "PolicyData.FireDetectionType";
								// If the type dropdown stays hidden for 3 seconds, the checkbox
								// stays clicked but no type is chosen.
								wtd.Until(ExpectedConditions.ElementIsVisible(By.Name(xPath)));
								if (browser.ElementByNameExists(xPath, "NoRegEx"))
								{
									infoBox.Update(browser.SafehWnd(), "Setting Fire detection type", LogFileName, false);
									if (!string.IsNullOrEmpty(InputSetValueByCustomDropdownName(xPath, fireAlarm, "Highlight", "NoRegEx", "WaitForLoading")))
										return "Closed Unexpectedly"; //return "Closed Unexpectedly" or "Close Unexpectedly"
								}
							}
							catch { }
						}
						xPath = "PolicyData.SprinklerSystem";
						if (!string.IsNullOrEmpty(sprinklers) && browser.ElementByNameExists(xPath, "NoRegEx"))
						{
							infoBox.Update(browser.SafehWnd(), "Setting Safety Features - Sprinkler system", LogFileName, false);
							if (!string.IsNullOrEmpty(CheckboxByNameClick(xPath, "WaitForLoading")))
								return "Closed Unexpectedly"; //return "Closed Unexpectedly" or "Close Unexpectedly"
							try
							{
								WebDriverWait wtd = new WebDriverWait(cdrvr._driver, TimeSpan.FromSeconds(3));
								xPath = "PolicyData.SprinklerSystemType";
								wtd.Until(ExpectedConditions.ElementIsVisible(By.Name(xPath)));
								if (browser.ElementByNameExists(xPath, "NoRegEx"))
								{
									infoBox.Update(browser.SafehWnd(), "Setting Sprinkler system type", LogFileName, false);
									if (!string.IsNullOrEmpty(InputSetValueByCustomDropdownName(xPath, sprinklers, "Highlight", "NoRegEx", "WaitForLoading")))
										return "Closed Unexpectedly"; //return "Closed Unexpectedly" or "Close Unexpectedly"
								}
							}
							catch { }
						}
						xPath = "PolicyData.FireExtinguisher";
						// Fire extinguisher and deadbolts are gated by booleans on ho.underwriting
						// rather than local fields, and their clicks omit WaitForLoading.
						if (ho.underwriting.FireExtinguisher && browser.ElementByNameExists(xPath, "NoRegEx"))
						{
							infoBox.Update(browser.SafehWnd(), "Setting Safety Features - Fire extinguisher", LogFileName, false);
							if (!string.IsNullOrEmpty(CheckboxByNameClick(xPath)))
								return "Closed Unexpectedly"; //return "Closed Unexpectedly" or "Close Unexpectedly"
						}
						xPath = "PolicyData.BurglarAlarm";
						if (!string.IsNullOrEmpty(burglarAlarm) && browser.ElementByNameExists(xPath, "NoRegEx"))
						{
							infoBox.Update(browser.SafehWnd(), "Setting Safety Features - Burglar alarm", LogFileName, false);
							if (!string.IsNullOrEmpty(CheckboxByNameClick(xPath, "WaitForLoading")))
								return "Closed Unexpectedly"; //return "Closed Unexpectedly" or "Close Unexpectedly"
							try
							{
								WebDriverWait wtd = new WebDriverWait(cdrvr._driver, TimeSpan.FromSeconds(3));
								xPath = "PolicyData.BurglarAlarmType";
								wtd.Until(ExpectedConditions.ElementIsVisible(By.Name(xPath)));
								if (browser.ElementByNameExists(xPath, "NoRegEx"))
								{
									infoBox.Update(browser.SafehWnd(), "Setting Burglar alarm type", LogFileName, false);
									if (!string.IsNullOrEmpty(InputSetValueByCustomDropdownName(xPath, burglarAlarm, "Highlight", "NoRegEx", "WaitForLoading")))
										return "Closed Unexpectedly"; //return "Closed Unexpectedly" or "Close Unexpectedly"
								}
							}
							catch { }
						}
						xPath = "PolicyData.SmokeDetector";
						// Smoke detectors take only the checkbox; no type control follows.
						if (smokeDetector && browser.ElementByNameExists(xPath, "NoRegEx"))
						{
							infoBox.Update(browser.SafehWnd(), "Setting Safety Features - Smoke detectors", LogFileName, false);
							if (!string.IsNullOrEmpty(CheckboxByNameClick(xPath, "WaitForLoading")))
								return "Closed Unexpectedly"; //return "Closed Unexpectedly" or "Close Unexpectedly"
						}
						xPath = "PolicyData.DeadBoltLocks";
						if (ho.underwriting.Deadbolts && browser.ElementByNameExists(xPath, "NoRegEx"))
						{
							infoBox.Update(browser.SafehWnd(), "Setting Safety Features - Deadbolt locks", LogFileName, false);
							if (!string.IsNullOrEmpty(CheckboxByNameClick(xPath)))
								return "Closed Unexpectedly"; //return "Closed Unexpectedly" or "Close Unexpectedly"
						}
					}
					catch { }
				}
			}
			// In hands-free mode, the Next span is clicked automatically, and if it is not found
			// nothing is clicked. Otherwise the user is told to verify and click Next. The wait
			// loop below runs either way.
			if (handsFree)
			{
				if (browser.SpanByTextExists("Next", "NoRegEx"))
				{
					infoBox.Update(browser.SafehWnd(), "Clicking Next Button", LogFileName, false);
					// A NoPage result from the click ends the method with the failure text before
					// any waiting.
					if (browser.SpanByTextClick("Next", "NoRegEx", "Highlight") == "NoPage")
						return "Close Unexpectedly";
				}
			}
			else
				infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next", LogFileName, true);
			// The Features text is taken as the sign that this page is still shown. The loop polls
			// and calls CheckForError each pass, with no timeout, until that text is gone or
			// CancelQuoting or NextSite is raised.
			while (browser.ElementByTextExists("Features", "NoRegEx") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
			{
				CheckForError(); CF.WaitUsingTicks(1);
			}
			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
			// An empty result is returned whether the page changed or quoting was cancelled or
			// moved to the next site. Callers need the QRGlobals flags to tell these apart.
			return "";
		}
	}
}
