/*
 * Fills the cost estimator form from stored values, reads current coverage amounts back from the
 * page into PQ, and loads carrier default flags. RCEOptional and RCERequired set fields in a fixed
 * order and stop at the first helper call that returns "NoPage", handing back "Closed
 * Unexpectedly"; if no call returns "NoPage" they return an empty string. GetCurrentCoverages
 * takes one of two paths: when DP3 is set it walks page tables through the Selenium driver;
 * otherwise it reads form controls whose ids are built from formType. Both paths end by passing
 * the three deductibles through DeductibleFormatter. WaitForLoader polls the page until loading
 * indicators are gone or a global flag ends quoting.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using OpenQA.Selenium;
using CyviRix.Automation;
using CyviRix.EllaNia;
namespace CyviRix
{
	public sealed partial class Site_Progressive_Home : WebSitePropertyCarrier
	{
		/// <summary>
		/// Sets the optional estimator fields, each only when its control exists on the page or its
		/// stored value is present. Returns "Closed Unexpectedly" as soon as a select or text box
		/// setter reports "NoPage"; otherwise returns an empty string.
		/// </summary>
		private string RCEOptional()
		{
			// Wall height is set only if its select list is present, so a page without that list
			// is skipped without error.
			if (browser.SelectListByIdExists("Form_PLCostestimator_WallHeight", new string[0]))
			{
				infoBox.Update(browser.SafehWnd(), "Setting Wall Height", LogFileName);
				if (browser.SelectListByIdSetBySelection("Form_PLCostestimator_WallHeight", wallheight, new string[0]) == "NoPage")
				{
					return "Closed Unexpectedly";
				}
			}
			// An alarm box is checked only when the stored alarm value contains "Central" and the
			// box exists. The result of CheckBoxByIdCheck is not compared with "NoPage" here, so a
			// page closing at this step does not end the method.
			if (burglarAlarm.Contains("Central"))
			{
				if (browser.CheckBoxByIdExists("Form_PLCostestimator_AlarmSystemBurglar", new string[0]))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Burglar Alarm", LogFileName);
					browser.CheckBoxByIdCheck("Form_PLCostestimator_AlarmSystemBurglar", new string[0]);
				}
			}
			if (fireAlarm.Contains("Central"))
			{
				if (browser.CheckBoxByIdExists("Form_PLCostestimator_AlarmSystemFire", new string[0]))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Fire Alarm", LogFileName);
					browser.CheckBoxByIdCheck("Form_PLCostestimator_AlarmSystemFire", new string[0]);
				}
			}
			// All four floor covering slots depend on the first covering's select list existing;
			// if it is absent, none of the slots are touched. Within the block, a slot with a null
			// covering value is skipped with its percentage, so only supplied coverings are
			// written.
			if (browser.SelectListByIdExists("Form_PLCostestimator_FloorCoveringType1", new string[0]))
			{
				if (floorCovering1 != null)
				{
					infoBox.Update(browser.SafehWnd(), "Setting Floor Covering 1 Type", LogFileName);
					if (browser.SelectListByIdSetBySelection("Form_PLCostestimator_FloorCoveringType1", floorCovering1, new string[]
					{
						"Highlight",
						"NoRegEx"
					}) == "NoPage")
					{
						return "Closed Unexpectedly";
					}
					if (browser.TextBoxByIdExists("Form_PLCostestimator_FloorCoveringPercentage1", new string[0]))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Floor Covering 1 Percent", LogFileName);
						if (browser.TextBoxByIdSetValue("Form_PLCostestimator_FloorCoveringPercentage1", floorCovering1Percent, new string[]
						{
							"Highlight",
							"NoRegEx"
						}) == "NoPage")
						{
							return "Closed Unexpectedly";
						}
					}
				}
				// Slots 2 and 3 check the type list and the percentage box separately, so a
				// percentage can still be written when its type list is missing.
				if (floorCovering2 != null)
				{
					if (browser.SelectListByIdExists("Form_PLCostestimator_FloorCoveringType2", new string[0]))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Floor Covering 2 Type", LogFileName);
						if (browser.SelectListByIdSetBySelection("Form_PLCostestimator_FloorCoveringType2", floorCovering2, new string[]
						{
							"Highlight",
							"NoRegEx"
						}) == "NoPage")
						{
							return "Closed Unexpectedly";
						}
					}
					if (browser.TextBoxByIdExists("Form_PLCostestimator_FloorCoveringPercentage2", new string[0]))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Floor Covering 2 Percent", LogFileName);
						if (browser.TextBoxByIdSetValue("Form_PLCostestimator_FloorCoveringPercentage2", floorCovering2Percent, new string[]
						{
							"Highlight",
							"NoRegEx"
						}) == "NoPage")
						{
							return "Closed Unexpectedly";
						}
					}
				}
				if (floorCovering3 != null)
				{
					if (browser.SelectListByIdExists("Form_PLCostestimator_FloorCoveringType3", new string[0]))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Floor Covering 3 Type", LogFileName);
						if (browser.SelectListByIdSetBySelection("Form_PLCostestimator_FloorCoveringType3", floorCovering3, new string[]
						{
							"Highlight",
							"NoRegEx"
						}) == "NoPage")
						{
							return "Closed Unexpectedly";
						}
					}
					if (browser.TextBoxByIdExists("Form_PLCostestimator_FloorCoveringPercentage3", new string[0]))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Floor Covering 3 Percent", LogFileName);
						if (browser.TextBoxByIdSetValue("Form_PLCostestimator_FloorCoveringPercentage3", floorCovering3Percent, new string[]
						{
							"Highlight",
							"NoRegEx"
						}) == "NoPage")
						{
							return "Closed Unexpectedly";
						}
					}
				}
				if (floorCovering4 != null)
				{
					infoBox.Update(browser.SafehWnd(), "Setting Floor Covering 4 Type", LogFileName);
					if (browser.SelectListByIdSetBySelection("Form_PLCostestimator_FloorCoveringType4", floorCovering4, new string[]
					{
						"Highlight",
						"NoRegEx"
					}) == "NoPage")
					{
						return "Closed Unexpectedly";
					}
					if (browser.TextBoxByIdExists("Form_PLCostestimator_FloorCoveringPercentage4", new string[0]))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Floor Covering 4 Percent", LogFileName);
						if (browser.TextBoxByIdSetValue("Form_PLCostestimator_FloorCoveringPercentage4", floorCovering4Percent, new string[]
						{
							"Highlight",
							"NoRegEx"
						}) == "NoPage")
						{
							return "Closed Unexpectedly";
						}
					}
				}
			}
			return "";
		}

		/// <summary>
		/// Fills the required estimator fields in page order and returns at the first "NoPage"
		/// result. When HO4 is true the whole body is skipped and an empty string comes back
		/// without touching the page.
		/// </summary>
		private string RCERequired()
		{
			if (!HO4)
			{
				infoBox.Update(browser.SafehWnd(), "Setting Square Feet Living Area", LogFileName);
				if (browser.TextBoxByIdSetValue("Form_PLCostestimator_SquareFeet", ho.SquareFeet, new string[0]) == "NoPage")
				{
					return "Closed Unexpectedly";
				}
				infoBox.Update(browser.SafehWnd(), "Setting Substructure", LogFileName);
				if (browser.SelectListByIdSetBySelection("Form_PLCostestimator_Substructure", foundation, new string[0]) == "NoPage")
				{
					return "Closed Unexpectedly";
				}
				// The pool list lookup is the only one here that passes "UseRegEx"; the pool value
				// is written only if that lookup finds the list.
				if (browser.SelectListByIdExists("Form_PLCostestimator_SwimmingPool", new string[]
				{
					"UseRegEx"
				}))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Swimming Pool", LogFileName);
					if (browser.SelectListByIdSetBySelection("Form_PLCostestimator_SwimmingPool", pool, new string[0]) == "NoPage")
					{
						return "Closed Unexpectedly";
					}
				}
				// The screened/fenced and diving board boxes are considered only when pool is
				// non-blank and not exactly "None". Either flag (fence or screened enclosure)
				// checks the single ScreenedPool box.
				if (!string.IsNullOrWhiteSpace(pool) && pool != "None")
				{
					if (ho.PoolFence || ho.PoolScreenedEnclosure)
					{
						infoBox.Update(browser.SafehWnd(), "Setting Screened / Fenced Pool ", LogFileName);
						if (browser.CheckBoxByIdCheck("Form_PLCostestimator_ScreenedPool", new string[]
						{
							"NoRegEx"
						}) == "NoPage")
						{
							return "Closed Unexpectedly";
						}
					}
					if (ho.PoolDivingboardSlide)
					{
						infoBox.Update(browser.SafehWnd(), "Setting Divingboard / Slide ", LogFileName);
						if (browser.CheckBoxByIdCheck("Form_PLCostestimator_DivingBoard", new string[0]) == "NoPage")
						{
							return "Closed Unexpectedly";
						}
					}
				}
				infoBox.Update(browser.SafehWnd(), "Setting Gargage", LogFileName);
				if (browser.SelectListByIdSetBySelection("Form_PLCostestimator_Garage", garage, new string[0]) == "NoPage")
				{
					return "Closed Unexpectedly";
				}
				// Fireplace type and fireplace count are each written only when their own control
				// exists, so either can be set without the other.
				if (browser.SelectListByIdExists("Form_PLDwelling_FirePlaceType", new string[0]))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Fireplace", LogFileName);
					if (browser.SelectListByIdSetBySelection("Form_PLDwelling_FirePlaceType", fireplace, new string[0]) == "NoPage")
					{
						return "Closed Unexpectedly";
					}
				}
				if (browser.TextBoxByIdExists("Form_PLCostestimator_Fireplace", new string[0]))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Fireplace Count", LogFileName);
					if (browser.TextBoxByIdSetValue("Form_PLCostestimator_Fireplace", fireplaceCount, new string[0]) == "NoPage")
					{
						return "Closed Unexpectedly";
					}
				}
				infoBox.Update(browser.SafehWnd(), "Setting Full Baths", LogFileName);
				if (browser.TextBoxByIdSetValue("Form_PLCostestimator_NumFullBaths", ho.FullBathCount, new string[]
				{
					"NoRegEx"
				}) == "NoPage")
				{
					return "Closed Unexpectedly";
				}
				// A blank or whitespace half bath count becomes "0" before it is written, so the
				// text box never receives an empty value. The result is kept in the halfBathCount
				// field, not in a local.
				if (string.IsNullOrWhiteSpace(ho.HalfBathCount))
				{
					halfBathCount = "0";
				}
				else
				{
					halfBathCount = ho.HalfBathCount;
				}
				infoBox.Update(browser.SafehWnd(), "Setting Half Baths", LogFileName);
				if (browser.TextBoxByIdSetValue("Form_PLCostestimator_NumHalfBaths", halfBathCount, new string[0]) == "NoPage")
				{
					return "Closed Unexpectedly";
				}
				infoBox.Update(browser.SafehWnd(), "Setting Bathroom Grade", LogFileName);
				if (browser.SelectListByIdSetBySelection("Form_PLCostestimator_BathroomGrade", bathroomGrade, new string[0]) == "NoPage")
				{
					return "Closed Unexpectedly";
				}
				if (ho.HotTub)
				{
					infoBox.Update(browser.SafehWnd(), "Setting Hot Tub", LogFileName);
					if (browser.CheckBoxByIdCheck("Form_PLCostestimator_Hottub", new string[0]) == "NoPage")
					{
						return "Closed Unexpectedly";
					}
				}
				if (ho.Jacuzzi)
				{
					infoBox.Update(browser.SafehWnd(), "Setting Jacuzzi", LogFileName);
					if (browser.CheckBoxByIdCheck("Form_PLCostestimator_Jacuzzi", new string[0]) == "NoPage")
					{
						return "Closed Unexpectedly";
					}
				}
				infoBox.Update(browser.SafehWnd(), "Setting Kitchen Grade", LogFileName);
				if (browser.SelectListByIdSetBySelection("Form_PLCostestimator_KitchenGrade", kitchenGrade, new string[0]) == "NoPage")
				{
					return "Closed Unexpectedly";
				}
				infoBox.Update(browser.SafehWnd(), "Setting Cooling / Air", LogFileName);
				if (browser.SelectListByIdSetBySelection("Form_PLCostestimator_CentralHeatAir", airCooling, new string[0]) == "NoPage")
				{
					return "Closed Unexpectedly";
				}
				infoBox.Update(browser.SafehWnd(), "Setting Permanent Heat Source", LogFileName);
				if (browser.SelectListByIdSetBySelection("Form_PLDwelling_HeatSource", airHeating, new string[0]) == "NoPage")
				{
					return "Closed Unexpectedly";
				}
				if (browser.TextBoxByIdExists("Form_PLCostestimator_PorchSquareFeet", new string[0]))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Open Porch Square Feet", LogFileName);
					if (browser.TextBoxByIdSetValue("Form_PLCostestimator_PorchSquareFeet", rceOpenPorchSqFeet, new string[]
					{
						"NoRegEx"
					}) == "NoPage")
					{
						return "Closed Unexpectedly";
					}
				}
				if (browser.TextBoxByIdExists("Form_PLCostestimator_Porch", new string[0]))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Screened Porch Square Feet", LogFileName);
					if (browser.TextBoxByIdSetValue("Form_PLCostestimator_Porch", rceScreenedPorchSquareFeet, new string[]
					{
						"NoRegEx"
					}) == "NoPage")
					{
						return "Closed Unexpectedly";
					}
				}
				if (browser.TextBoxByIdExists("Form_PLCostestimator_CoveredPorch", new string[0]))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Covered Porch Square Feet", LogFileName);
					if (browser.TextBoxByIdSetValue("Form_PLCostestimator_CoveredPorch", rceCoveredPorchSqFeet, new string[]
					{
						"NoRegEx"
					}) == "NoPage")
					{
						return "Closed Unexpectedly";
					}
				}
				// Deck type and deck square feet are written unconditionally, with no existence
				// check, after the optional porch boxes.
				infoBox.Update(browser.SafehWnd(), "Setting Wood Deck Type", LogFileName);
				if (browser.SelectListByIdSetBySelection("Form_PLCostestimator_WoodDeck", deckType, new string[]
				{
					"Highlight",
					"NoRegEx"
				}) == "NoPage")
				{
					return "Closed Unexpectedly";
				}
				infoBox.Update(browser.SafehWnd(), "Setting Wood Deck Square Feet", LogFileName);
				if (browser.TextBoxByIdSetValue("Form_PLCostestimator_WoodDeckSqFt", rceDeckSqFeet, new string[]
				{
					"Highlight",
					"NoRegEx"
				}) == "NoPage")
				{
					return "Closed Unexpectedly";
				}
			}
			return "";
		}

		/// <summary>
		/// Returns true when any entry in availablePlans equals Submitted by ordinal,
		/// case-sensitive string comparison. An empty list gives false; a null list makes
		/// Enumerable.Any throw ArgumentNullException.
		/// </summary>
		private bool IsPlanAvailable(string Submitted, List<string> availablePlans)
		{
			return availablePlans.Any((string x) => x == Submitted);
		}

		/// <summary>
		/// Logs the step and clicks the Imagebutton1 image; the method returns an empty string
		/// whatever the click returns.
		/// </summary>
		private string FailedLogin()
		{
			infoBox.Update(browser.SafehWnd(), "Clicked Try Again", LogFileName);
			if (browser.ImageByIdClick("Imagebutton1", new string[]
			{
				"Highlight"
			}) == "NoPage")
			{
				return "";
			}
			return "";
		}

		/// <summary>
		/// Copies the page's current coverage limits and deductibles into PQ. The DP3 branch needs
		/// browser to be an AutomateChrome, because it uses the underlying driver directly; the
		/// other branch uses only the browser helper methods.
		/// </summary>
		protected override void GetCurrentCoverages()
		{
			if (DP3)
			{
				try
				{
					// For any other browser type the cast yields null and the DP3 branch writes
					// nothing to PQ except the closing deductible formatting.
					AutomateChrome automateChrome = browser as AutomateChrome;
					if (automateChrome != null)
					{
						ReadOnlyCollection<IWebElement> tables = automateChrome._driver.FindElements(By.Id("dgIncludedCoverages"));
						if (tables.Count > 0)
						{
							// Rows come from the first dgIncludedCoverages table only. Rows with
							// fewer than three cells or a blank first cell, such as header rows,
							// are skipped.
							foreach (IWebElement row in tables[0].FindElements(By.TagName("tr")))
							{
								ReadOnlyCollection<IWebElement> cells = row.FindElements(By.TagName("td"));
								// Column 0 holds the label and column 1 the amount. Exact matches
								// are used for some labels and substring matches for others, and
								// the first matching branch wins.
								if (cells.Count >= 3 && !string.IsNullOrWhiteSpace(cells[0].Text))
								{
									if (cells[0].Text == "Dwelling Coverage")
									{
										PQ.CoverageA = CF.GetNumbersOnly(cells[1].Text);
									}
									else if (cells[0].Text.Contains("Other Structures"))
									{
										PQ.CoverageB = CF.GetNumbersOnly(cells[1].Text);
									}
									else if (cells[0].Text == "Personal Property" || cells[0].Text == "Contents Coverage")
									{
										PQ.CoverageC = CF.GetNumbersOnly(cells[1].Text);
									}
									else if (cells[0].Text == "Loss of Use" || cells[0].Text.Contains("Loss of Rents"))
									{
										PQ.CoverageD = CF.GetNumbersOnly(cells[1].Text);
									}
									else if (cells[0].Text.Contains("Personal Liability") || cells[0].Text.Contains("Liability Limit"))
									{
										PQ.CoverageE = CF.GetNumbersOnly(cells[1].Text);
									}
									else if (cells[0].Text.Contains("Medical Payments") && !cells[0].Text.Contains("Liability"))
									{
										PQ.CoverageF = CF.GetNumbersOnly(cells[1].Text);
									}
								}
							}
							// In FL, the table's loss-of-use value is replaced by 10% of the
							// coverageA field, e.g. "300000" gives 300000 * 0.1 = 30000 and the
							// string "30000".
							if (ho.State == "FL")
							{
								PQ.CoverageD = (CF.ConvertStringToDouble(coverageA) * 0.1).ToString();
							}
							// For any form type containing "DP", medical payments are fixed from
							// coverageE: "A" gives "1000" and any other value gives "5000". This
							// overrides whatever the table row supplied.
							if (ho.FormType.Contains("DP"))
							{
								if (coverageE == "A")
								{
									PQ.CoverageF = "1000";
								}
								else
								{
									PQ.CoverageF = "5000";
								}
							}
							// B and F fall back to "0" when nothing set them, so later consumers
							// see a number rather than null or blank.
							if (string.IsNullOrWhiteSpace(PQ.CoverageB))
							{
								PQ.CoverageB = "0";
							}
							if (string.IsNullOrWhiteSpace(PQ.CoverageF))
							{
								PQ.CoverageF = "0";
							}
							tables = automateChrome._driver.FindElements(By.Id("dgCoverageData"));
							// Replacement cost is reset to false before the second table is read,
							// so it is true only if a matching row below sets it.
							PQ.OptionalPersonalPropertyReplacementCost = false;
							if (tables.Count > 0)
							{
								foreach (IWebElement dataRow in automateChrome._driver.FindElements(By.TagName("tr")))
								{
									ReadOnlyCollection<IWebElement> dataCells = dataRow.FindElements(By.TagName("td"));
									if (dataCells.Count >= 3 && !string.IsNullOrWhiteSpace(dataCells[0].Text))
									{
										string label = dataCells[0].Text.Trim();
										// The label is trimmed here, unlike the first loop, so
										// labels with extra spaces still match the exact
										// comparisons.
										if (label == "HUR Deductible" || label == "HUR Deductibles")
										{
											// The hurricane amount is converted to a percentage of
											// PQ.CoverageA, and ".00" is removed from the result.
											// For example, CoverageA "200000" and a deductible of
											// 4000 give "2%".
											PQ.HurricaneDeductible = ConvertHurricaneToPct(PQ.CoverageA, CF.GetNumbersOnly(dataCells[1].Text)).Replace(".00", "");
										}
										else if (label == "Windstorm, Hurricane & Hail Exclusion")
										{
											PQ.HurricaneDeductible = "Excluded";
										}
										else if (label == "NHR Deductible" || label == "All Perils Deductible" || label == "All Other Perils Deductible" || label == "Other Perils Deductible")
										{
											PQ.AllOtherPerils = CF.GetNumbersOnly(dataCells[1].Text);
										}
										else if (label == "Ordinance or Law")
										{
											string option = dataCells[2].Text.Trim();
											// Column 2 holds the chosen option code: "A" maps to
											// 25%, "B" to 50%, "1" to 10%, and anything else to
											// "0".
											switch (option)
											{
											case "A":
												PQ.AdditionalLawOrdinance = "25%";
												break;
											case "B":
												PQ.AdditionalLawOrdinance = "50%";
												break;
											case "1":
												PQ.AdditionalLawOrdinance = "10%";
												break;
											default:
												PQ.AdditionalLawOrdinance = "0";
												break;
											}
										}
										else if (label.Contains("Replacement Cost on Contents") || label.Contains("Personal Prop Replmnt Cost") || label.Contains("Replacement Cost Contents"))
										{
											if (dataCells[2].Text.Trim().Contains("A"))
											{
												PQ.OptionalPersonalPropertyReplacementCost = true;
											}
										}
										else if (label.Contains("HomeShield"))
										{
											PQ.OptionalPersonalPropertyReplacementCost = true;
											if (PQ.AdditionalLawOrdinance == null || PQ.AdditionalLawOrdinance == "0")
											{
												PQ.AdditionalLawOrdinance = "25%";
											}
										}
										else if ((label.Contains("Wind Hail") || label.Contains("Wind/Hail")) && !label.Contains("Screened Encl"))
										{
											PQ.WindHailDeductible = CF.GetNumbersOnly(dataCells[1].Text);
										}
									}
								}
							}
						}
					}
				}
				catch
				{
				}
			}
			else
			{
				// Coverage A is read from the dwelling coverage box. If that box yields null or
				// empty, the replacement cost estimate box is used instead.
				PQ.CoverageA = browser.TextBoxByIdGetValue("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_DwellingCoverage", new string[0]);
				if (string.IsNullOrEmpty(PQ.CoverageA))
				{
					PQ.CoverageA = browser.TextBoxByIdGetValue("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_ReplacementCostEstimate", new string[0]);
				}
				// The dwelling amount, parsed once, is the base for every percentage-derived
				// coverage below.
				double dwelling = CF.ConvertStringToDouble(PQ.CoverageA);
				if (HO3)
				{
					double percent = 0.0;
					// For HO3, each select holds a percentage of dwelling. For example, dwelling
					// 250000 with "10%" selected gives 10 / 100 * 250000 = 25000 for B. If a list
					// is absent, that coverage keeps whatever value it had.
					if (browser.SelectListByIdExists("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_OtherStructures", new string[0]))
					{
						percent = CF.ConvertStringToDouble(CF.GetNumbersOnly(browser.SelectListByIdGetSelection("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_OtherStructures", new string[0])));
						PQ.CoverageB = (percent / 100.0 * dwelling).ToString();
					}
					if (browser.SelectListByIdExists("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_PersonalProperty", new string[0]))
					{
						percent = CF.ConvertStringToDouble(CF.GetNumbersOnly(browser.SelectListByIdGetSelection("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_PersonalProperty", new string[0])));
						PQ.CoverageC = (percent / 100.0 * dwelling).ToString();
					}
					// In FL, loss of use is always 10% of dwelling, e.g. 250000 gives 25000, and
					// the loss-of-use list is not read.
					if (ho.State == "FL")
					{
						PQ.CoverageD = (dwelling * 0.1).ToString();
					}
					else if (browser.SelectListByIdExists("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_LossOfUse", new string[0]))
					{
						percent = CF.ConvertStringToDouble(CF.GetNumbersOnly(browser.SelectListByIdGetSelection("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_LossOfUse", new string[0])));
						PQ.CoverageD = (percent / 100.0 * dwelling).ToString();
					}
				}
				else if (HO6)
				{
					// For HO6, C comes from the coverageC field and D is 20% of dwelling plus C.
					// For example, 50000 + 100000 = 150000, times 0.2 gives 30000.
					PQ.CoverageC = coverageC;
					PQ.CoverageD = ((dwelling + CF.ConvertStringToDouble(coverageC)) * 0.2).ToString();
				}
				else
				{
					// For the remaining forms, C is read from the personal property box, while D
					// is 40% of the coverageC field, e.g. 60000 gives 24000.
					PQ.CoverageC = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_PersonalProperty", new string[0]));
					PQ.CoverageD = (CF.ConvertStringToDouble(coverageC) * 0.4).ToString();
				}
				PQ.CoverageE = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_PersonalLiability", new string[0]));
				PQ.CoverageF = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_MedicalPaymentsLimit", new string[0]));
				// The ordinance value keeps only the digits passed through GetNumbersOnly plus
				// "%". When the list is absent the value is "0%".
				if (browser.SelectListByIdExists("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_OrdinanceLaw", new string[0]))
				{
					PQ.AdditionalLawOrdinance = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_OrdinanceLaw", new string[0])) + "%";
				}
				else
				{
					PQ.AdditionalLawOrdinance = "0%";
				}
				PQ.AllOtherPerils = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_AllOtherPerils", new string[0]));
				// In FL, the wind/hail select feeds HurricaneDeductible and WindHailDeductible is
				// left untouched; in other states it feeds WindHailDeductible. In both cases
				// windExcluded replaces the read value with "Excluded".
				if (ho.State == "FL")
				{
					if (windExcluded)
					{
						PQ.HurricaneDeductible = "Excluded";
					}
					else
					{
						PQ.HurricaneDeductible = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_WindHailDeductible", new string[0]));
					}
				}
				else if (windExcluded)
				{
					PQ.WindHailDeductible = "Excluded";
				}
				else
				{
					PQ.WindHailDeductible = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_WindHailDeductible", new string[0]));
				}
				// Replacement cost is set only to true here. If the box is missing or unchecked,
				// the value already in PQ is kept.
				if (browser.CheckBoxByIdExists("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_PersonalPropertyReplacementCost", new string[]
				{
					"UseRegEx"
				}) && browser.CheckBoxByIdChecked("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_PersonalPropertyReplacementCost", new string[0]))
				{
					PQ.OptionalPersonalPropertyReplacementCost = true;
				}
			}
			// Runs after both branches, including after a swallowed exception in the DP3 path. All
			// three deductibles, "Excluded" included, go through the same DeductibleFormatter via
			// a "{0}" format string.
			PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
			PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);
			PQ.WindHailDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.WindHailDeductible);
		}

		/// <summary>
		/// Turns a hurricane deductible amount into a whole-number percentage of CoveragA. The flat
		/// amounts 500, 1000, 2500 and 5000 are returned unchanged.
		/// </summary>
		private string ConvertHurricaneToPct(string CoveragA, string Hurricane)
		{
			if (Hurricane == "500")
			{
				return "500";
			}
			if (Hurricane == "1000")
			{
				return "1000";
			}
			if (Hurricane == "2500")
			{
				return "2500";
			}
			if (Hurricane == "5000")
			{
				return "5000";
			}
			try
			{
				decimal coverage = Convert.ToDecimal(CoveragA);
				decimal deductible = Convert.ToDecimal(Hurricane);
				// When either value parses to zero, no percentage is computed and the raw
				// Hurricane string is returned. A parse failure is caught and gives the same
				// result.
				if (coverage != 0m && deductible != 0m)
				{
					decimal percent = deductible / coverage * 100m;
					// The fractional part is cut off, not rounded. For example, 3750 / 150000 *
					// 100 = 2.500, which splits to "2" and returns "2%".
					if (percent.ToString().Contains("."))
					{
						string[] parts = percent.ToString().Split(new char[]
						{
							'.'
						});
						if (parts.Length != 0)
						{
							return parts[0] + "%";
						}
					}
					return percent.ToString() + "%";
				}
			}
			catch
			{
			}
			return Hurricane;
		}

		/// <summary>
		/// Reads the carrier defaults by name into fields. FirstOrDefault yields null for a missing
		/// name, so homeShieldPackage becomes null in that case.
		/// </summary>
		protected override void GetDefaults()
		{
			homeShieldPackage = CarrierDefaults.FirstOrDefault((CarrierDefault x) => x.DefaultName == "ASIProgressivePackage")?.DefaultValue;
			// bool.TryParse sets its out field to false when the value is null or not
			// "true"/"false", so a missing default turns each flag off.
			bool.TryParse(CarrierDefaults.FirstOrDefault((CarrierDefault x) => x.DefaultName == "ASIProgressiveHFPackageOnly")?.DefaultValue, out onePackageOnly);
			bool.TryParse(CarrierDefaults.FirstOrDefault((CarrierDefault x) => x.DefaultName == "ASIProgressiveRCE")?.DefaultValue, out ProgressiveFillRCE);
			bool.TryParse(CarrierDefaults.FirstOrDefault((CarrierDefault x) => x.DefaultName == "ASIProgressivePackageAutoDiscount")?.DefaultValue, out RunWithAutoDiscountAndWithout);
			// Auto bundling stays on unless the default is exactly "No"; a missing entry gives
			// null, which is not "No", so it is on.
			runAutoBundle = (CarrierDefaults.FirstOrDefault((CarrierDefault x) => x.DefaultName == "ASIProgressiveQuoteAuto")?.DefaultValue != "No");
		}

		/// <summary>
		/// Blocks until the page's loading indicator clears. This only applies when browser is an
		/// AutomateChrome; any other browser returns at once.
		/// </summary>
		private void WaitForLoader()
		{
			try
			{
				AutomateChrome automateChrome = browser as AutomateChrome;
				if (automateChrome != null)
				{
					bool loading = true;
					// The loop re-queries the page with no delay between checks. It also ends when
					// QRGlobals.NextSite or QRGlobals.CancelQuoting is set, and any driver
					// exception ends the wait silently.
					while (loading && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
					{
						ReadOnlyCollection<IWebElement> loaders = automateChrome._driver.FindElements(By.XPath("//div[text()=\"Loading...\"]"));
						// Only the second "Loading..." element is watched. With zero or one such
						// element on the page, loading is treated as finished.
						if (loaders.Count > 1)
						{
							loaders = loaders[1].FindElements(By.XPath("./.."));
							loading = loaders.Count > 0;
						}
						else
						{
							loading = false;
						}
					}
				}
			}
			catch
			{
			}
		}
	}
}
