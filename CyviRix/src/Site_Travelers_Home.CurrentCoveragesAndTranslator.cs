/*
 * Reads the quoted coverages back from a carrier quote page in Chrome, and turns a homeowner lead
 * into the string values used to fill that carrier's forms. GetCurrentCoverages reads one of two
 * page layouts into PQ: a summary table when SCPremiumTab is set, otherwise form fields whose ids
 * it finds through the data-label lookup helpers. Those helpers build an XPath from the given text
 * and return an id, name or text. They act only when browser is an AutomateChrome, and they turn
 * any exception into an empty string, most of them logging it first. CarrierSpecificTranslator
 * copies and maps fields from ho and client into instance fields that later steps use, and fetches
 * the previous address and claims through QRFrontDoorClient. PromptForSumpPump asks the user with
 * a modal combo box unless handsFree is set.
 */
using Newtonsoft.Json.Linq;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using CyviRix.EllaNia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Forms;
using CyviRix.Properties;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using static CyviRix.CommonFunctions;

namespace CyviRix
{
	public sealed partial class Site_Travelers_Home : WebSitePropertyCarrier, IDisposable
	{
		/// <summary>
		/// Both branches write the same PQ fields, and the deductible formatting at the end runs
		/// after either branch.
		/// </summary>
		protected override void GetCurrentCoverages()
		{
			// The summary layout has a label div followed by a sibling that holds the value, so
			// each row is read by label text plus a sibling offset.
			if (SCPremiumTab)
			{
				// The first lookup that throws ends the whole branch silently. Fields read before
				// it keep their new values, and later fields keep whatever PQ already held.
				try 
				{
					// When browser is not an AutomateChrome, the branch is skipped and PQ goes
					// straight to the formatting step with its earlier values.
					AutomateChrome ac = browser as AutomateChrome;
					if (ac != null)
					{
						// @class= compares the whole attribute string, so the table must carry
						// exactly these two class names in this order.
						IWebElement summaryCoveragesTable = ac.FindElementByXPath("//table[@class=\"homeSummaryCoveragesTable inSync\"]");
						// Each row matches a div whose text equals the label exactly, takes its
						// first following sibling and passes that sibling's text through
						// GetNumbersOnly.
						PQ.CoverageA = GetNumbersOnly(ac.NextSibling(summaryCoveragesTable.FindElement(By.XPath(".//div[text()=\"DWELLING\"]")), 1).Text);
						PQ.CoverageB = GetNumbersOnly(ac.NextSibling(summaryCoveragesTable.FindElement(By.XPath(".//div[text()=\"OTHER STRUCTURES\"]")), 1).Text);
						PQ.CoverageC = GetNumbersOnly(ac.NextSibling(summaryCoveragesTable.FindElement(By.XPath(".//div[text()=\"PERSONAL PROPERTY\"]")), 1).Text);
						PQ.CoverageD = GetNumbersOnly(ac.NextSibling(summaryCoveragesTable.FindElement(By.XPath(".//div[text()=\"LOSS OF USE\"]")), 1).Text);
						PQ.CoverageE = GetNumbersOnly(ac.NextSibling(summaryCoveragesTable.FindElement(By.XPath(".//div[text()=\"PERSONAL LIABILITY\"]")), 1).Text);
						PQ.CoverageF = GetNumbersOnly(ac.NextSibling(summaryCoveragesTable.FindElement(By.XPath(".//div[text()=\"MEDICAL PAYMENTS\"]")), 1).Text);
						PQ.AllOtherPerils = GetNumbersOnly(ac.NextSibling(summaryCoveragesTable.FindElement(By.XPath(".//div[text()=\"DEDUCTIBLE\"]")), 1).Text);
						// The wind/hail label holds its value in the same text, so it is matched
						// with contains() and the first match with no child elements, the
						// innermost div, is read. First throws when nothing matches, and the outer
						// catch absorbs it.
						var windDeductible = summaryCoveragesTable.FindElements(By.XPath(".//div[contains(text(), \"WINDSTORM HAIL DED\")]")).First(x => x.FindElements(By.XPath(".//*")).Count == 0);
						PQ.WindHailDeductible = GetNumbersOnly(windDeductible.Text);
						try
						{
							// Replacement cost counts as included outright for the enhanced
							// package or any Platinum package. Otherwise the second sibling after
							// the label must contain "Included". The inner catch keeps a failure
							// here from discarding the coverages already read.
							PQ.OptionalPersonalPropertyReplacementCost = (!enhancedHomePackage && !package.Contains("Platinum") ? DivByTextGetNextSiblingText("CONTENTS REPLACEMENT", true).Contains("Included") : true);
						}
						catch
						{

						}
					}
				}
				catch
				{
					
				}
				
			}
			else { 
				// Limits A to D are text inputs read by value, while E, F and both deductibles are
				// select lists read by their current selection. Each id is found first by its
				// data-label.
				PQ.CoverageA = GetNumbersOnly(browser.TextBoxByIdGetValue(GetTextFieldIDByDataLabel("A - Dwelling Limit")));
				PQ.CoverageB = GetNumbersOnly(browser.TextBoxByIdGetValue(GetTextFieldIDByDataLabel("B - Other Structures")));
				PQ.CoverageC = GetNumbersOnly(browser.TextBoxByIdGetValue(GetTextFieldIDByDataLabel("C - Personal Property")));
				PQ.CoverageD = GetNumbersOnly(browser.TextBoxByIdGetValue(GetTextFieldIDByDataLabel("D - Loss of Use")));
				PQ.CoverageE = GetNumbersOnly(browser.SelectListByIdGetSelection(GetSelectListIDByDataLabel("E - Personal Liability")));
				PQ.CoverageF = GetNumbersOnly(browser.SelectListByIdGetSelection(GetSelectListIDByDataLabel("F - Medical Payments")));
				PQ.AllOtherPerils = GetNumbersOnly(browser.SelectListByIdGetSelection(GetSelectListIDByDataLabel("Deductible")));
				PQ.WindHailDeductible = GetNumbersOnly(browser.SelectListByIdGetSelection(GetSelectListIDByDataLabel("Windstorm Hail Deductible")));
				Logging.writeLog("Getting Property Quote Details", LogFileName);
				// The checkbox is found by a span whose text contains this phrase, with the input
				// nested inside that span.
				PQ.OptionalPersonalPropertyReplacementCost = browser.CheckBoxByIdChecked(GetCheckBoxIDByText("Replacement Cost Contents"));
				
			}
			// HurricaneDeductible is not read by either branch, so only its existing PQ value is
			// passed through DeductibleFormatter here.
			PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
			PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);
			PQ.WindHailDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.WindHailDeductible);
			Logging.writeLog("Done with Property Quote Details", LogFileName);

		}

		/// <summary>
		/// Returns the text of the innermost div containing the text, meaning one with no child
		/// elements. First throws when there is none, and the catch returns "".
		/// </summary>
		private string GetSmallestDivByText(string text)
		{
			try
			{
				if(browser as AutomateChrome is AutomateChrome ac)
				{
					var elements = ac.FindElementsByXPath("//div[contains(text(), \"" + text + "\")]");
					var element = elements.First(dv => dv.FindElements(By.XPath(".//*")).Count == 0);
					if(element != null)
					{
						return element.Text;
					}
				}
			}
			catch
			{
			}

			return "";
		}

		/// <summary>
		/// Matches the div's text exactly, then reads the sibling one position away, or two
		/// positions when useSecondSibling is true. Any failure, or a non-Chrome browser, gives "".
		/// </summary>
		private string DivByTextGetNextSiblingText(string text, bool useSecondSibling = false)
		{
			try
			{
				if (browser as AutomateChrome is AutomateChrome ac)
				{
					var element = ac.FindElementByXPath("//div[text()=\"" + text + "\"]");
					if (useSecondSibling) element = ac.NextSibling(element, 2);
					else element = ac.NextSibling(element, 1);
					return element.Text;
				}
			}
			catch
			{
			}

			return "";
		}

		/// <summary>
		/// Returns the full text of the first div in document order whose text contains the
		/// fragment, so any label words come back along with the value.
		/// </summary>
		private string DivByTextRegexReturnFullText(string text)
		{
			try
			{
				if (browser as AutomateChrome is AutomateChrome ac)
				{
					var element = ac.FindElementByXPath("//div[contains(text(), \"" + text + "\")]");
					return element.Text;
				}
			}
			catch
			{
			}

			return "";
		}
	

		/// <summary>
		/// UseRegex switches from an exact data-label match to an XPath contains() substring match.
		/// The name of the span's first input is returned only when that input is displayed. An
		/// empty input list throws at [0], and the catch logs it.
		/// </summary>
		private string GetRadioNamebySpanDataLabel(string text, bool UseRegex = false)
		{
			try
			{
				if (browser as AutomateChrome is AutomateChrome ac)
				{
					IWebElement element = UseRegex ? ac.FindElementByXPath("//span[contains(@data-label, \"" + text + "\")]") : ac.FindElementByXPath("//span[@data-label=\"" + text + "\"]");
					if (element.FindElements(By.XPath(".//input"))[0].Displayed)
					{
						return element.FindElements(By.XPath(".//input"))[0].GetAttribute("name");
					}
					return "";
				}
			}
			catch (Exception ex)
			{
				Logging.writeLog(" Error Getting RadioButton Name using Span Text '" + text + "' - " + ex.Message, LogFileName);
				return "";
			}
			return "";
		}

		/// <summary>
		/// A button that exists but is hidden gives "" without logging. A missing button throws
		/// inside FindElementByXPath and is logged.
		/// </summary>
		private string GetButtonIDByDataLabel(string text)
		{
			try
			{
				if (browser as AutomateChrome is AutomateChrome ac)
				{
					var element = ac.FindElementByXPath("//button[@data-label=\"" + text + "\"]");
					if (element.Displayed) return element.GetAttribute("id");
					return "";
				}
			}
			catch (Exception ex)
			{
				Logging.writeLog(" Error Getting Button ID using Data Label '" + text + "' - " + ex.Message, LogFileName);
				return "";
			}
			return "";
		}
		/// <summary>
		/// Checks the count so that a missing span gives "" without an exception. If the span has
		/// no nested input, FindElement throws and the error is logged.
		/// </summary>
		private string GetCheckBoxIDByText(string text)
		{
			try
			{
				if (browser as AutomateChrome is AutomateChrome ac)
				{
					var element = ac.FindElementsByXPath("//span[contains(text(),\"" + text + "\")]");
	
					if (element.Count > 0 && element[0].Displayed)
					{
						var input = element[0].FindElement(By.XPath(".//input"));
						return input.GetAttribute("id");
					}
					return "";
				}
			}
			catch (Exception ex)
			{
				Logging.writeLog(" Error Getting Checkbox ID using Span Text '" + text + "' - " + ex.Message, LogFileName);
				return "";
			}
			return "";
		}

		/// <summary>
		/// The span is the checkbox's visible label, and the id is taken from the element just
		/// before it, not from an input inside it.
		/// </summary>
		private string GetCheckBoxIDBySiblingSpan(string text)
		{
			try
			{
				if (browser as AutomateChrome is AutomateChrome ac)
				{
					var element = ac.FindElementByXPath("//span[text()=\"" + text + "\"]");

					if (element.Displayed)
					{
						var input = ac.PreviousSibling(element, 1);
						return input.GetAttribute("id");
					}
					return "";
				}
			}
			catch (Exception ex)
			{
				Logging.writeLog(" Error Getting Checkbox ID using Span Text '" + text + "' - " + ex.Message, LogFileName);
				return "";
			}
			return "";
		}

		/// <summary>
		/// FindElementByXPath returns the first match in the document. If that match is hidden, the
		/// result is "" even when a later match is displayed.
		/// </summary>
		private string GetTextFieldIDByDataLabel(string text)
		{
			try
			{
				if (browser as AutomateChrome is AutomateChrome ac)
				{
					var element = ac.FindElementByXPath("//input[@data-label=\"" + text + "\"]");
					if (element.Displayed) return element.GetAttribute("id");
					return "";
				}
			}
			catch (Exception ex)
			{
				Logging.writeLog(" Error Getting TextField ID using Data Label '" + text + "' - " + ex.Message, LogFileName);
				return "";
			}
			return "";
		}

		/// <summary>
		/// The index counts every match, hidden ones included. An index out of range throws and is
		/// logged, and a hidden element at that index gives "" instead of moving to the next one.
		/// </summary>
		private string GetTextFieldIDByDataLabel(string text, int index)
		{
			try
			{
				if (browser as AutomateChrome is AutomateChrome ac)
				{
					var element = ac.FindElementsByXPath("//input[@data-label=\"" + text + "\"]")[index];
					if (element.Displayed) return element.GetAttribute("id");
					return "";
				}
			}
			catch (Exception ex)
			{
				Logging.writeLog(" Error Getting Textfield ID using Data Label '" + text + "' - " + ex.Message, LogFileName);
				return "";
			}
			return "";
		}

		/// <summary>
		/// Skips hidden copies and returns the id of the first displayed select. When none is
		/// displayed, First throws, so this case is logged, unlike the foreach variants below.
		/// </summary>
		private string GetSelectListIDByDataLabel(string text)
		{
			try
			{
				if (browser as AutomateChrome is AutomateChrome ac)
				{
					var element = ac.FindElementsByXPath("//select[@data-label=\"" + text + "\"]")
						.First(x => x.Displayed);
					return element.GetAttribute("id");
				}
			}
			catch (Exception ex)
			{
				Logging.writeLog(" Error Getting Selectlist ID using Data Label '" + text + "' - " + ex.Message, LogFileName);
				return "";
			}
			return "";
		}

		/// <summary>
		/// Same result as GetSelectListIDByDataLabel(text), but when no select is displayed it
		/// returns "" without logging.
		/// </summary>
		private string GetDeductibleSelectListIDByDataLabel(string text)
		{
			try
			{
				if (browser as AutomateChrome is AutomateChrome ac)
				{
					var elements = ac.FindElementsByXPath("//select[@data-label=\"" + text + "\"]");
					foreach(var element in elements)
					{
						if (element.Displayed) return element.GetAttribute("id");
					}
					return "";
				}
			}
			catch (Exception ex)
			{
				Logging.writeLog(" Error Getting Selectlist ID using Data Label '" + text + "' - " + ex.Message, LogFileName);
				return "";
			}
			return "";
		}

		/// <summary>
		/// Logic identical to GetDeductibleSelectListIDByDataLabel.
		/// </summary>
		private string GetLimitSelectListIDByDataLabel(string text)
		{
			try
			{
				if (browser as AutomateChrome is AutomateChrome ac)
				{
                    var elements = ac.FindElementsByXPath("//select[@data-label=\"" + text + "\"]");
                    foreach (var element in elements)
                    {
                        if (element.Displayed) return element.GetAttribute("id");
                    }
					return "";
				}
			}
			catch (Exception ex)
			{
				Logging.writeLog(" Error Getting Selectlist ID using Data Label '" + text + "' - " + ex.Message, LogFileName);
				return "";
			}
			return "";
		}

		/// <summary>
		/// The index counts only displayed selects. With three matches and the second one hidden,
		/// index 1 gives the third select's id. When none are displayed the result is "", and an
		/// index beyond the displayed count throws and is logged.
		/// </summary>
		private string GetLimitSelectListIDByDataLabel(string text, int index)
		{
			try
			{
				if (browser as AutomateChrome is AutomateChrome ac)
				{
					var elements = ac.FindElementsByXPath("//select[@data-label=\"" + text + "\"]");
                    var targetElements = new List<IWebElement>();
                    foreach (var element in elements)
                    {
                        if (element.Displayed) {
							targetElements.Add(element);
						}
                    }
                    if (targetElements.Count > 0) return targetElements[index].GetAttribute("id");
					return "";
				}
			}
			catch (Exception ex)
			{
				Logging.writeLog(" Error Getting Selectlist ID using Data Label '" + text + "' - " + ex.Message, LogFileName);
				return "";
			}
			return "";
		}

		/// <summary>
		/// Unlike the previous overload, the index here counts hidden selects too, and a hidden
		/// element at that index gives "".
		/// </summary>
		private string GetSelectListIDByDataLabel(string text, int index)
		{
			try
			{
				if (browser as AutomateChrome is AutomateChrome ac)
				{
					var element = ac.FindElementsByXPath("//select[@data-label=\"" + text + "\"]")[index];
					if (element.Displayed) return element.GetAttribute("id");
					return "";
				}
			}
			catch (Exception ex)
			{
				Logging.writeLog(" Error Getting Selectlist ID using Data Label '" + text + "' - " + ex.Message, LogFileName);
				return "";
			}
			return "";
		}

		/// <summary>
		/// Always returns true. Problems with the previous address are swallowed, and fields left
		/// unset keep their earlier values.
		/// </summary>
		protected override bool CarrierSpecificTranslator()
		{
			policyEffectiveDate = DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);
			// Caps the effective date. If it is 90 or more days away, it is replaced by today plus
			// 89 days, so a date 120 days out becomes today plus 89.
			if (GetDaysDifferenceFromDate(policyEffectiveDate) >= 90) policyEffectiveDate = DateTime.Now.AddDays(89).ToString("MM/dd/yyyy");
			policyType = GetPolicyType(ho.FormType);
			// Priority for the Home phone number is technically 
			// phone number 
			// then phone number alt 
			// then phone cell 
			if (!string.IsNullOrWhiteSpace(client.PhoneNumber))
			{
				phoneNumber = client.PhoneNumber;
			}
			else if (!string.IsNullOrWhiteSpace(client.PhoneNumberAlt))
			{
				phoneNumber = client.PhoneNumberAlt;
			}
			else if (!string.IsNullOrWhiteSpace(client.PhoneCell))
			{
				phoneNumber = client.PhoneCell;
			}
			// cellPhone is set on its own, so when the cell number is the only one given, it fills
			// both fields.
			if (!string.IsNullOrWhiteSpace(client.PhoneCell))
			{
				cellPhone = client.PhoneCell;
			}
			
			formType = GetFormType(ho.FormType);
			// HO-6 is checked before HO-4. HO-4 gets three packages, and every other form gets all
			// four.
			coveragePackageList = ho.FormType.Contains("HO-6") ? coveragePackageList = new List<string>() { "Silver", "Gold", "Platinum", "Platinum Plus" }
				: (ho.FormType.Contains("HO-4")) ? coveragePackageList = new List<string>() { "Silver", "Gold", "Platinum" }
				: coveragePackageList = new List<string>() { "Silver", "Gold", "Platinum", "Platinum Plus" };
			// In hands-free mode without the single-package option, quoting starts from the first
			// package.
			if (handsFree && !onePackageOnly) package = "Silver";
			emailAddress = GetValidEMail(client.EmailAddress);
			dateOfBirth = GetNumbersOnly(client.DateOfBirth);
			assumedScore = GetAssumedScore(client.AssumedCreditScore);
			// The assumed score string is changed by form type: "HH" becomes "TT" for HO-4 and
			// "CC" for HO-6.
			if (ho.FormType.Contains("HO-4")) assumedScore = assumedScore.Replace("HH","TT");
			else if (ho.FormType.Contains("HO-6")) assumedScore = assumedScore.Replace("HH", "CC");
			// The previous address is used only when it has a last month and year, differs from
			// the current address ignoring case, and ends less than six months ago.
			pa = QRFrontDoorClient.GetPreviousAddress(client.Id.ToString(), "");
			fillPA = false;
			if (pa != null && !String.IsNullOrWhiteSpace(pa.Address))
			{
				if (!String.IsNullOrWhiteSpace(pa.LastYear) && !String.IsNullOrWhiteSpace(pa.LastMonth) && pa.Address.ToUpper() != ho.Address.ToUpper())
				{
					try
					{
						// Only the month and year are known, so the current day of the month fills
						// the day slot.
						var cdt = String.Format("{0}/{1}/{2}", pa.LastMonth, DateTime.Today.Day.ToString(), pa.LastYear);
						AddLeadingZerosToDate(cdt);
						if (GetMonthsDifferenceFromDate(cdt) < 6)
						{
							StreetAddress streetAddress = ParseAddress(pa.Address);
							previousStreetNumber = GetNumbersOnly(streetAddress.StreetNumber);
							// Empty address parts leave double spaces inside the string. For
							// example, "N MAIN  E" with no street type becomes "N MAIN E" on the
							// next line.
							previousStreet = (streetAddress.PreStreetDirection + " " + streetAddress.StreetName + " " + streetAddress.StreetType + " " + streetAddress.PostStreetDirection).Trim();
							if (!string.IsNullOrWhiteSpace(previousStreet) && previousStreet.Contains("  ")) previousStreet = previousStreet.Replace("  ", " ");
							// fillPA becomes true only when every step above succeeds. An
							// exception leaves it false.
							fillPA = true;
						}
					}
					catch
					{

					}
				}
			}
			gatedCommunity = GetGatedCommunity(ho.GatedCommunity);
			fireAlarm = GetFireAlarm(ho.FireAlarm);
			burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);
			sprinklers = GetSprinklers(ho.Sprinklers);
			// Any pool value other than blank or "None" counts as a pool.
			swimmingPool = string.IsNullOrWhiteSpace(ho.Pool) || ho.Pool == "None" ? "0" : "1";
			if (ho.CurrentlyInsured == "Yes")
			{
				insuranceStatus = "Currently Insured";
				// A missing carrier defaults to "All Other", and the one carrier name checked on
				// the next line is also reported as "All Other".
				currentCarrier = !string.IsNullOrWhiteSpace(ho.CurrentCarrier) ? ho.CurrentCarrier : "All Other";
				if (currentCarrier.ToUpper().Trim() == "STATE AUTO") currentCarrier = "All Other";
			}
			else
			{
				insuranceStatus = "No Current Insurance";
			}
			if (ho.underwriting.InsuranceCanceled)
			{
				insuranceCanceled = "YES";
			}
			else
			{
				insuranceCanceled = "NO";
			}
			if (ho.UsageType == "Vacant")
			{
				homeVacantForSale = "YES";
			}
			else
			{
				homeVacantForSale = "NO";
			}
			

			if (ho.underwriting.Foreclosure)
			{
				foreclosure = "YES";
			}
			else
			{
				foreclosure = "NO";
			}

			if (!String.IsNullOrEmpty(ho.BusinessOnPremises) && ho.BusinessOnPremises != "No")
			{
				businessOnPremises = "YES";
			}
			else 
			{
				businessOnPremises = "NO"; 
			}


			activeFloodPolicy = ho.FloodPolicy ? "YES" : "NO";

			// Only the first letter of the flood zone is checked, so "AE" or "VE" gives YES and
			// "X" gives NO.
			highRiskFloodZone = "NO";
			if (!string.IsNullOrEmpty(ho.FloodZone))
			{
				string fz = ho.FloodZone.Substring(0, 1).ToUpper();
				if (fz == "A" || fz == "V")
				{
					highRiskFloodZone = "YES";
				}
			}

			// Either a vicious dog or a dog with a bite history gives YES.
			viciousDog = ho.underwriting.ViciousDog ? "YES" : (ho.underwriting.DogWithBiteHistory ? "YES" : "NO");

			viciousDogBreed = "NO";
			if (ho.underwriting.DogBreeds != null)
			{
				// Breeds are separated by '*'. A breed is flagged only when it matches an entry in
				// viciousDogList exactly, and the first match ends the loop.
				var dogs = ho.underwriting.DogBreeds.Split('*');
				if (dogs.Length > 0)
				{
					for (int i = 0; i < dogs.Length; i++)
					{
						if (!string.IsNullOrEmpty(dogs[i]))
						{
							if (viciousDogList.Contains(dogs[i]))
							{
								viciousDogBreed = "YES";
								break;
							}
						}
					}
				}
			}

			fireHydrant = GetFireHydrant(ho.FireHydrant);
			// Any answer other than "More than 5 Miles", including blank, is sent as "2".
			milesToFireStation = ho.FireStation == "More than 5 Miles" ? "5" : "2";
			if (ho.FormType.Contains("HO-4")) occupancy = "Tenant";
			else if (ho.FormType.Contains("HO-6")) occupancy = "Condominium";
			else occupancy = GetFamilies(ho.Families); 
			purchaseDate = GetPurchaseDate(ho.PurchaseDate);
			// When GetYearsDifferenceBetweenDates returns a negative value between January 1 of
			// YearBuilt and the purchase date, the purchase date is replaced by "01/" plus
			// YearBuilt.
			if (GetYearsDifferenceBetweenDates("01/01/" + Convert.ToString(ho.YearBuilt), ho.PurchaseDate) < 0) purchaseDate = "01/" + Convert.ToString(ho.YearBuilt);
			else purchaseDate = GetPurchaseDate(ho.PurchaseDate);
			if (ho.CentralHeatAndAir == "Yes") primaryHeatSource = "Central - Electric";
			else primaryHeatSource = GetPrimaryHeatSource(ho.PrimaryHeatSource);
			numberOfEmployees = ho.underwriting.DomesticEmployee ? "1" : "0";
			numberOfMortgages = ho.Mortgage == "Yes" ? "1" : "0";
			if (ho.State == "NC")
			{
				stories = GetStyle(ho.Stories);
			}
			else
			{
				stories = GetStories(ho.Stories);
			}
			bathCount = GetBathCount(ho.FullBathCount, ho.HalfBathCount);
			// A bath count of zero is raised to "1".
			if (bathCount == "0") bathCount = "1";
			roofMaterial = GetRoofMaterial(ho.RoofMaterial);
			circuitBreakersValue = GetElectricType(ho.ElectricalType);
			usageTypeValue = GetUsageType(ho.UsageType);
			underConstruction = ho.UnderConstruction ? "YES" : "NO";
			unitsInFirewall = GetNumbersOnly(ho.UnitsInFirewall);
			// A firewall unit count of zero is raised to "1".
			unitsInFirewall = unitsInFirewall == "0" ? "1" : unitsInFirewall;
			windPoolEligible = ho.WindOnlyEligible == "Yes" ? "Y" : "N";
			monthsUnoccupied = GetMonthsOccupied(ho.MonthsOwnerOccupied);
			// NC uses Y/N for the seasonal flag, while other states use 1/0.
			if (ho.State == "NC")
				seasonalDwellingValue = ho.UsageType == "Seasonal" ? "Y" : "N";
			else
				seasonalDwellingValue = ho.UsageType == "Seasonal" ? "1" : "0";

			// rentedWeekly is set only for rentals, and otherwise keeps its earlier value. A
			// weekly term, or a monthsUnoccupied value of "0" or "6", gives Y.
			if (ho.UsageType == "Rental")
			{
				if (ho.underwriting.RentalTerm == "Weekly" || monthsUnoccupied == "0" || monthsUnoccupied == "6") rentedWeekly = "Y";
				else rentedWeekly = "N";
			}
			floodZone = GetFloodZone(ho.FloodZone);
			Tuple<string, string> constructionTuple = GetConstruction(ho.Construction);
			construction = constructionTuple.Item1;
			sidingType = constructionTuple.Item2;
			roofShape = GetRoofShape(ho.RoofShape);
			// The updated roof year is used only when it is exactly four characters. Anything else
			// falls back to YearBuilt.
			if (!string.IsNullOrEmpty(ho.UpdateRoofYear) &&  ho.UpdateRoofYear.Length == 4 )
				roofYear = ho.UpdateRoofYear;
			else
				roofYear = ho.YearBuilt;

			hailResistantRoof = GetImpactResistantRoof(ho.ImpactResistantRoof);
			// NC and SC use GetOpeningProtection, and every other state uses the TX mapping.
			if (ho.State == "NC" || ho.State == "SC") openingProtection = GetOpeningProtection(ho.OpeningProtection); else openingProtection = GetOpeningProtectionTX(ho.OpeningProtection);
			windMitigation = GetIBHS(ho.IBHS);
			if (ho.State == "NC" || ho.State == "NY")
			{
				garageType = GetGarageTypeSC(ho.GarageList); // NY using SC enums for garage type
				garageSize = GetGarageSizeSC(ho.GarageList); // NY using SC enums for garage size
			}
			else
			{
				garageType = GetGarageType(ho.GarageList);
				garageSize = GetGarageSize(ho.GarageList);
			}

			// Detailed replacement-cost fields are filled only for RCE leads or NC. The
			// square-foot values read below are used right after GetAttachedStructures runs on the
			// porch, deck and patio list.
			if (ho.RCE || ho.State == "NC")
			{
				kitchen = GetKitchens(ho.Kitchen1Type);
				GetAttachedStructures(ho.PorchDeckPatio);
				deck = GetAttachedStructuresSquareFeet(deckSqFt);
				screenPorch = GetAttachedStructuresSquareFeet(screenPorchSqFt);
				openPorch = GetAttachedStructuresSquareFeet(openPorchSqFt);

				if (ho.CentralHeatAndAir == "No")
				{
					// NC and NY use Y/N flags and other states use 1/0.
					if (ho.State == "NC" || ho.State == "NY")
						centralAir = "N";
					else
						centralAir = "0";
				}
				else
				{
					if (ho.State == "NC" || ho.State == "NY")
						centralAir = "Y";
					else
						centralAir = "1";
				}

				// Fireplaces goes through GetNumbersOnlyOrReturnEmpty rather than GetNumbersOnly.
				fireplaces = GetNumbersOnlyOrReturnEmpty(ho.Fireplaces);
			}

			kitchenCount = GetNumbersOnly(ho.Kitchen1Count);

			// The three foundation percentages are reset on every run. foundationFinishedPercent
			// is set only for a basement and otherwise keeps its earlier value.
			slabFoundationPercent = "0";
			crawlSpaceFoundationPercent = "0";
			basementFoundationPercent = "0";

			structureType = GetStructureType(ho.StructureType);
			foundation = GetFoundation(ho.FoundationType);
			if (foundation == "Basement") foundationFinishedPercent = GetNumbersOnly(ho.BasementPercentFinished);

			fullBath = GetFullBath(ho.FullBathType);
			halfBath = GetHalfBath(ho.HalfBathType);
			fullBathCount = GetNumbersOnly(ho.FullBathCount);
			halfBathCount = GetNumbersOnly(ho.HalfBathCount);

			coverageA = GetNumbersOnly(ho.CoverageA);
			coverageB = GetNumbersOnly(ho.CoverageB);
			coverageC = GetNumbersOnly(ho.CoverageC);
			coverageD = GetNumbersOnly(ho.CoverageD);
			// For HO-3, the minimums for B, C and D are based on Coverage A. For other forms, B
			// and D are based on C, and C keeps the entered value.
			if (ho.FormType.Contains("HO-3"))
			{
				coverageB = GetMinimumCoverageB(coverageB, coverageA);
				coverageC = GetMinimumCoverageC(coverageC, coverageA);
				coverageD = GetMinimumCoverageD(coverageD, coverageA);
			}
			else
			{
				coverageB = GetMinimumCoverageB(coverageB, coverageC);
				coverageD = GetMinimumCoverageD(coverageD, coverageC);
			}
			coverageE = GetCoverageE(ho.CoverageE);
			coverageF = GetCoverageF(ho.CoverageF);
			aopDeductible = GetAOPDeductible(ho.AllOtherPerilsDeductible, coverageA);
			if (ho.State == "NC")
			{ 
				// NC also derives a special hurricane deductible from the same wind/hail input.
				specialHurricaneDeductible = GetSpecialHurricaneDeductible(ho.WindHailDeductible, coverageA);
				windHailDeductible = GetWindHailDeductible(ho.WindHailDeductible, coverageA);
			}
			else
			{ 
				windHailDeductible = GetWindHailDeductible(ho.WindHailDeductible, coverageA); 
			}
			hurricaneDeductible = GetHurricaneDeductible(ho.HurricaneDeductible);
			if (ho.State == "NY")
			{
				// NY sends medical payments and the AOP deductible as bare numbers.
				coverageF = GetNumbersOnly(coverageF);
				aopDeductible = GetNumbersOnly(aopDeductible);
			}
			additionalLawOrdinance = GetAdditionalLawAndOrd(ho.AdditionalLawOrdinance);
			earthquakeDeductible = GetEarthquakeDeductible(ho.EarthquakeDeductible);
			lossAssessment = GetLossAssessment(ho.LossAssessment);

			// Without water backup coverage, the amount is an empty string.
			if (ho.WaterBackup) waterBackupAmount = GetWaterBackupAmount(ho.WaterBackupAmount);
			else waterBackupAmount = "";

			if (ho.Claims == "Yes")
			{
				clList = new List<QRFrontDoor.Claim>();

				// Claims are fetched only when the lead reports claims. The returned list replaces
				// the empty one created above, and otherwise clList keeps its earlier value.
				clList = QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id);
			}
			floor = GetNumbersOnlyOrReturnEmpty(ho.Floor);
			// In hands-free mode, placeholder values stand in for a missing phone number, a
			// dateOfBirth of "0" and an empty floor.
			if (handsFree)
			{
				if (string.IsNullOrEmpty(phoneNumber)) phoneNumber = "5555551234";
				if (dateOfBirth == "0") dateOfBirth = "01011970";
				if (string.IsNullOrEmpty(floor)) floor = "1";
			}
			return true;
		}

		/// <summary>
		/// Matches the full submitted text exactly. HO-8, DP-1 and any unlisted text map to "", and
		/// DP-3 maps to TENANT like HO-4.
		/// </summary>
		private string GetFormType(string Submitted)
		{
			switch (Submitted)
			{
				case "HO-3: Home Owners Policy":
					return "HOME";
				case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
					return "TENANT";
				case "HO-6: Condo Owners Policy":
					return "CONDO";
				case "HO-8: Actual Cash Value":
					return "";
				case "DP-1: Dwelling Fire (Basic)":
					return "";
				case "DP-3 Dwelling Fire/Renters":
					return "TENANT";
				default:
					return "";
			}
		}


		
		
		/// <summary>
		/// Hip, Flat and Gable pass through unchanged, while "N/A" and any other value map to
		/// "Other".
		/// </summary>
		private string GetRoofShape(string Submitted)
		{
			switch (Submitted)
			{
				case "Hip":
					return "Hip";
				case "Flat":
					return "Flat";
				case "Gable":
					return "Gable";
				case "N/A":
					return "Other";
				default:
					return "Other";
			}
		}

		/// <summary>
		/// Hands-free mode returns "N" without showing a dialog. Otherwise a modal combo box
		/// defaults to "No" and the first letter of the pick is returned, so "Yes" gives "Y". A
		/// blank pick gives "N" and clears CB.
		/// </summary>
		private string PromptForSumpPump()
		{
			if (handsFree)
			{
				return "N";
			}
			else
			{
				infoBox.Update(browser.SafehWnd(), "Select If You Have A Sump Pump", LogFileName, true);
				SetCoordinates();
				CB = new FormFixComboBox(xCoordinate, yCoordinate, false)
				{
					txtMessage = { Text = "Please Select Sump Pump Option" },
					cboComboBox = { DataSource = yesNoList, SelectedItem = "No" },
					lblEntry = { Text = "Sump Pump" },
					TopMost = true
				};
				CB.ShowDialog();
				string pick = CB.cboComboBox.Text;
				if (!string.IsNullOrWhiteSpace(pick)) return pick.Substring(0, 1);
				else
				{
					CB = null;
					return "N";
				}
			}
		}
	}
}
