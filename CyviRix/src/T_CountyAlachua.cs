/*
 * Scrapes one county's property appraiser site in a Chrome browser and fills the shared hdCounty
 * record with building details, then rewrites the raw site wording into the program's standard
 * values. NavigatePropertyAppraiser looks at what the current page contains and runs the matching
 * step in order: search, result list, then parcel page. ParcelPage sorts every table on the parcel
 * page by its text and hands it to a table reader that writes hdCounty fields and highlights the
 * cells it read. CountySpecificTranslator then converts roof, flooring, structure type and wall
 * values that the readers stored as they appeared on the page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using OpenQA.Selenium.Support.Extensions;
using System.Windows.Forms;

namespace CyviRix
{
	public sealed class T_CountyAlachua : Automation.WebSiteCountyPropertyAppraiser
	{
		/// <summary>
		/// Counts residential building tables read during the current navigation, so only the first
		/// two reach ResidentialBuildingsTable's parsing. NavigatePropertyAppraiser resets it to
		/// zero at the start of each pass.
		/// </summary>
		private int buildingTableVisitedCount;
		public T_CountyAlachua(Client C, HomeDetails HDCounty, Automation.BrowserType BrowserType = Automation.BrowserType.Chrome) : base(C, HDCounty, BrowserType)
		{

		}

		#region County Specific
		public override string CountyName { get => "Alachua"; }

		protected override string GetCreateSiteURL()
		{
			return @"https://qpublic.schneidercorp.com/Application.aspx?AppID=1081&LayerID=26490&PageTypeID=2&PageID=10768";
		}

		/// <summary>
		/// The three checks are separate ifs, not else-ifs, so a single call can move through the
		/// search page, wait on the result list, and then read the parcel page if each step's page
		/// appears in turn.
		/// </summary>
		public override void NavigatePropertyAppraiser()
		{
			wp = false;
			buildingTableVisitedCount = 0;
			if (browser.TextBoxByIdExists("ctlBodyPane_ctl01_ctl01_txtAddressExact"))
				SearchPage();
			if (browser.SpanByIdExists("ctlBodyPane_ctl00_txtResultCount"))
				ResultPage();
			if (browser.DivByTextExists("Parcel Summary"))
				ParcelPage();
		}

		public override void DisplayInformationalMessage()
		{
		}

		/// <summary>
		/// Runs the four converters in a fixed order and always reports success.
		/// ConvertWallConstruction swallows its own exceptions, so a bad wall value does not stop
		/// the earlier conversions from taking effect.
		/// </summary>
		protected override bool CountySpecificTranslator()
		{
			ConvertRoofMaterial();
			ConvertFlooring();
			ConvertStructureType();
			ConvertWallConstruction();

			return true;
		}

		/// <summary>
		/// A non-blank parcel number takes priority over the address. Only the address path
		/// unchecks the exact-match box first, so partial address matches can come back as a result
		/// list.
		/// </summary>
		private void SearchPage()
		{
			try
			{
				// The terms link is clicked only if it is present, so a session that already
				// accepted it goes straight to the search fields.
				if (browser.LinkByTextExists("Agree"))
				{
					infoBox.Update(browser.SafehWnd(), "Clicking Agree to Terms and Conditions", LogFileName);
					browser.LinkByTextClick("Agree");
				}
				if (!string.IsNullOrWhiteSpace(hdCounty.ParcelNumber))
				{
					infoBox.Update(browser.SafehWnd(), "Entering Parcel Number", LogFileName);
					browser.TextBoxByIdSetValue("txtParcelID", hdCounty.ParcelNumber, "Highlight");
					CF.WaitUsingTicks(1);
					infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName);
					browser.LinkByIdClick("ctlBodyPane_ctl02_ctl01_btnSearch");
					CF.WaitUsingTicks(1);
				}
				else
				{
					infoBox.Update(browser.SafehWnd(), "Unchecking The Exact Checkbox for Address", LogFileName);
					browser.CheckBoxByIdUnCheck("chkExactChk34415");
					infoBox.Update(browser.SafehWnd(), "Entering Home by Address", LogFileName);
					browser.TextBoxByIdSetValue("txtAddress", hdCounty.Address);
					CF.WaitUsingTicks(1);
					infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName);
					browser.LinkByIdClick("ctlBodyPane_ctl01_ctl01_btnSearch");
					CF.WaitUsingTicks(1);
				}
				// Waits up to 30 seconds until the results counter appears or the address box goes
				// away. A search that leaves the page unchanged ends the wait at that limit.
				DateTime StartSearch = DateTime.Now;
				while (browser.TextBoxByIdExists("txtAddress") && !browser.SpanByIdExists("ctlBodyPane_ctl00_txtResultCount") && CF.ElapsedTime(StartSearch) < 30)
					CF.WaitUsingTicks(1);
			}
			catch (Exception exception)
			{
				Logging.writeLog("Error in SearchPage Method: " + exception.Message + " StackTrace: " + exception.StackTrace, LogFileName);
			}
		}

		/// <summary>
		/// Leaves the choice of property to the user. The loop holds control for up to 30 seconds
		/// while the result counter is still on the page, which lets NavigatePropertyAppraiser go
		/// on to ParcelPage once the user has opened a parcel.
		/// </summary>
		private void ResultPage()
		{
			try
			{
				infoBox.Update(browser.SafehWnd(), "Choose Correct Property from List", LogFileName, true);
				DateTime StartSendProgress = DateTime.Now;
				while (browser.SpanByIdExists("ctlBodyPane_ctl00_txtResultCount") && CF.ElapsedTime(StartSendProgress) < 30)
					CF.WaitUsingTicks(1);
			}
			catch (Exception exception)
			{
				Logging.writeLog("Error in ResultPage Method: " + exception.Message + " StackTrace: " + exception.StackTrace, LogFileName);
			}
		}

		/// <summary>
		/// Only a Chrome browser is read, because the code needs the underlying driver to list
		/// every table element. With any other browser type this method does nothing.
		/// </summary>
		private void ParcelPage()
		{
			try
			{
				infoBox.Update(browser.SafehWnd(), "Getting Propery Info", LogFileName);
				if (browser is Automation.AutomateChrome chrome)
				{
					IList<IWebElement> allTableElements = chrome._driver.FindElements(By.TagName("Table"));
					foreach (IWebElement tableElement in allTableElements)
					{
						if (!string.IsNullOrWhiteSpace(tableElement.Text))
						{
							string tableText = tableElement.Text;
							// Only the first matching branch runs, so the order of these checks
							// decides how a table is classified. For example, a table whose text
							// holds both "Parcel ID" and "Bedrooms" is read only as the summary.
							if (tableText.Contains("Parcel ID"))
							{
								infoBox.Update(browser.SafehWnd(), "Collecting Summary Table Details", LogFileName);
								SummaryTable(tableElement);
							}
							else if (tableText.Contains("Exterior Walls") || tableText.Contains("Bedrooms") || tableText.Contains("Bathrooms"))
							{
								infoBox.Update(browser.SafehWnd(), "Collecting Residential Building Table Details", LogFileName);
								ResidentialBuildingsTable(tableElement);
							}
							else if (tableText.Contains("Sq. Footage"))
							{
								infoBox.Update(browser.SafehWnd(), "Collecting Building Area Types Table Details", LogFileName);
								BuildingAreaTypesTable(tableElement);
							}
							else if (tableText.Contains("Unit Type"))
							{
								infoBox.Update(browser.SafehWnd(), "Collecting Extra Features Table Details", LogFileName);
								ExtraFeaturesTable(tableElement);
							}
							else if (tableText.Contains("Sale Date"))
							{
								infoBox.Update(browser.SafehWnd(), "Collecting Sales Table Details", LogFileName);
								SalesTable(tableElement);
							}
						}
					}
				}
			}
			catch (Exception exception)
			{
				Logging.writeLog("Error in ParcelPage Method: " + exception.Message + " StackTrace: " + exception.StackTrace, LogFileName);
			}
		}

		/// <summary>
		/// Reads label/value rows: the th cell holds the label and a single td cell holds the
		/// value. Rows with any other td count or an empty value are skipped.
		/// </summary>
		private void SummaryTable(IWebElement t)
		{
			try
			{
				IList<IWebElement> rowElements = t.FindElements(By.TagName("tr"));
				foreach (IWebElement rowElement in rowElements)
				{
					IList<IWebElement> tdElements = rowElement.FindElements(By.TagName("td"));
					IWebElement thElement = rowElement.FindElement(By.TagName("th"));
					if (tdElements.Count == 1 && !string.IsNullOrWhiteSpace(tdElements[0].Text))
					{
						if (browser is Automation.AutomateChrome chrome)
						{
							switch (thElement.Text.Trim())
							{
								case "Parcel ID":
									infoBox.Update(browser.SafehWnd(), "Collecting Parcel ID", LogFileName);
									hdCounty.ParcelNumber = tdElements[0].Text.Trim();
									break;
								// The label is matched with its trailing colon, while "Parcel ID"
								// is matched without one; the text must match exactly after
								// trimming.
								case "Subdivision:":
									if (!string.IsNullOrEmpty(tdElements[0].Text))
									{
										hdCounty.Subdivision = tdElements[0].Text.Trim();
										chrome.HighlightElement(tdElements[0]);
									}
									break;
								// The continue skips the shared highlight below, so only rows that
								// were recorded get highlighted.
								default:
									continue;
							}
							chrome.HighlightElement(tdElements[0]);
						}
					}
				}
			}
			catch (Exception exception)
			{
				Logging.writeLog("Error in SummaryTable Method: " + exception.Message + " StackTrace: " + exception.StackTrace, LogFileName);
			}
		}

		/// <summary>
		/// Fills hdCounty from a building's label/value rows. Once buildingTableVisitedCount
		/// reaches 2, any further building tables are ignored. A second table writes over the same
		/// fields as the first.
		/// </summary>
		private void ResidentialBuildingsTable(IWebElement t)
		{
			try
			{
				if (buildingTableVisitedCount < 2)
				{
					buildingTableVisitedCount++;
					IList<IWebElement> rowElements = t.FindElements(By.TagName("tr"));
					foreach (IWebElement rowElement in rowElements)
					{
						IList<IWebElement> tdElements = rowElement.FindElements(By.TagName("td"));
						// Header-only or value-only rows have no th, so they are passed over
						// before FindElement could throw for them.
						if (rowElement.FindElements(By.TagName("th")).Count == 0) continue;
						IWebElement thElement = rowElement.FindElement(By.TagName("th"));
						if (tdElements.Count == 1 && !string.IsNullOrWhiteSpace(tdElements[0].Text))
						{
							if (browser is Automation.AutomateChrome chrome)
							{
								switch (thElement.Text.Trim())
								{
									case "Type":
										// The raw text is stored here and normalised later by
										// ConvertStructureType. The Bathrooms case also reads this
										// field, so its value depends on whether the Type row came
										// first.
										hdCounty.StructureType = tdElements[0].Text;
										infoBox.Update(browser.SafehWnd(), "Collecting StructureType", LogFileName);
										chrome.HighlightElement(thElement);
										chrome.HighlightElement(tdElements[0]);
										break;
									case "Actual Year Built":
										infoBox.Update(browser.SafehWnd(), "Collecting Year Built", LogFileName);
										hdCounty.YearBuilt = tdElements[0].Text;
										chrome.HighlightElement(thElement);
										chrome.HighlightElement(tdElements[0]);
										break;
									case "Heated Area":
										infoBox.Update(browser.SafehWnd(), "Collecting Squarefeet", LogFileName);
										hdCounty.SquareFeet = CF.GetNumbersOnly(tdElements[0].Text);
										chrome.HighlightElement(thElement);
										chrome.HighlightElement(tdElements[0]);
										break;
									case "Exterior Walls":
										infoBox.Update(browser.SafehWnd(), "Collecting Wall Construction", LogFileName);
										hdCounty.Construction = tdElements[0].Text;
										chrome.HighlightElement(thElement);
										chrome.HighlightElement(tdElements[0]);
										break;
									case "Roof Type":
										infoBox.Update(browser.SafehWnd(), "Collecting Roof Shape", LogFileName);
										hdCounty.RoofShape = tdElements[0].Text;
										chrome.HighlightElement(thElement);
										chrome.HighlightElement(tdElements[0]);
										break;
									case "Roofing":
										infoBox.Update(browser.SafehWnd(), "Collecting Roof Material", LogFileName);
										hdCounty.RoofMaterial = tdElements[0].Text;
										chrome.HighlightElement(thElement);
										chrome.HighlightElement(tdElements[0]);
										break;
									case "Floor Cover":
										infoBox.Update(browser.SafehWnd(), "Collecting Floor Covering", LogFileName);
										hdCounty.Flooring = tdElements[0].Text;
										chrome.HighlightElement(thElement);
										chrome.HighlightElement(tdElements[0]);
										break;
									case "Heat":
										infoBox.Update(browser.SafehWnd(), "Collecting Heating Type", LogFileName);
										hdCounty.PrimaryHeatSource = tdElements[0].Text;
										chrome.HighlightElement(thElement);
										chrome.HighlightElement(tdElements[0]);
										break;
									// Only text that contains CENTRAL in any case sets "Yes".
									// Other values leave CentralHeatAndAir as it was, not set to
									// "No".
									case "HVAC":
										infoBox.Update(browser.SafehWnd(), "Collecting Central Air", LogFileName);
										if (tdElements[0].Text.ToUpper().Contains("CENTRAL"))
											hdCounty.CentralHeatAndAir = "Yes";
										chrome.HighlightElement(thElement);
										chrome.HighlightElement(tdElements[0]);
										break;
									// Unlike the HVAC case, this check is case-sensitive, so the
									// text must contain upper-case CENTRAL.
									case "AirConditioning":
										infoBox.Update(browser.SafehWnd(), "Collecting Central Air", LogFileName);
										string centralAir = tdElements[0].Text;
										chrome.HighlightElement(thElement);
										chrome.HighlightElement(tdElements[0]);
										if (!string.IsNullOrWhiteSpace(centralAir) && centralAir.Contains("CENTRAL"))
											hdCounty.CentralHeatAndAir = "Yes";
										break;
									case "Bathrooms":
										infoBox.Update(browser.SafehWnd(), "Collecting Bathrooms", LogFileName);
										string bathroomCount = CF.GetNumbersAndDecimalOnly(tdElements[0].Text);
										if (!string.IsNullOrWhiteSpace(bathroomCount))
										{
											// The doubling applies only when StructureType already
											// holds exactly "Duplex" at this point. For example, a
											// cleaned count of 1.5 becomes 3.
											if (hdCounty.StructureType == "Duplex")
												bathroomCount = (CF.ConvertStringToDouble(bathroomCount) * 2).ToString();

											if (bathroomCount.Contains("-Baths"))
												bathroomCount = bathroomCount.Replace("-Baths", "").Trim();
											// Only the first character is taken as the full bath
											// count. For example, a cleaned value of 2.5 gives
											// FullBathCount "2", and its ".5" sets one half bath.
											hdCounty.FullBathCount = bathroomCount.Substring(0, 1);
											hdCounty.FullBathType = "Full Builders Grade";
											if (bathroomCount.Contains(".5"))
											{
												hdCounty.HalfBathCount = "1";
												hdCounty.HalfBathType = "Half Builders Grade";
											}
										}
										chrome.HighlightElement(thElement);
										chrome.HighlightElement(tdElements[0]);
										break;
									case "Stories":
										infoBox.Update(browser.SafehWnd(), "Collecting Stories", LogFileName);
										// Removing ".0" before keeping digits turns "2.0" into
										// "2", while "1.5" keeps its decimal.
										hdCounty.Stories = CF.GetNumbersAndDecimalOnly(tdElements[0].Text.Replace(".0", "").Trim());
										chrome.HighlightElement(thElement);
										chrome.HighlightElement(tdElements[0]);
										break;
									default: break;
								}
							}
						}
					}
				}
			}
			catch (Exception exception)
			{
				Logging.writeLog("Error in ResidentialBuildingsTable Method: " + exception.Message + " StackTrace: " + exception.StackTrace, LogFileName);
			}
		}

		/// <summary>
		/// Reads the area breakdown. The th cell carries a short area code and td[1] carries that
		/// area's size. Rows need at least five td cells and a non-blank first cell.
		/// </summary>
		private void BuildingAreaTypesTable(IWebElement t)
		{
			try
			{
				IList<IWebElement> rowElements = t.FindElements(By.TagName("tr"));
				foreach (IWebElement rowElement in rowElements)
				{
					IList<IWebElement> tdElements = rowElement.FindElements(By.TagName("td"));
					IWebElement thElement = rowElement.FindElement(By.TagName("th"));
					if (tdElements.Count >= 5 && !string.IsNullOrWhiteSpace(tdElements[0].Text))
					{
						if (browser is Automation.AutomateChrome chrome)
						{
							switch (thElement.Text.Trim())
							{
								case "FGR":
								case "UFG":
									infoBox.Update(browser.SafehWnd(), "Collecting Attached Garage Details", LogFileName);
									// Each matching row adds a new entry, so several garage or
									// carport rows give several GarageList items rather than
									// replacing one.
									hdCounty.GarageList.Add(new Garages("Attached", CF.GetNumbersOnly(tdElements[1].Text), true));
									chrome.HighlightElement(thElement);
									chrome.HighlightElement(tdElements[1]);
									break;
								case "UDG":
								case "DGR":
								case "FDG":
									infoBox.Update(browser.SafehWnd(), "Collecting Detached Garage Details", LogFileName);
									hdCounty.GarageList.Add(new Garages("Detached", CF.GetNumbersOnly(tdElements[1].Text), true));
									chrome.HighlightElement(thElement);
									chrome.HighlightElement(tdElements[1]);
									break;
								case "CAR":
								case "FCP":
									infoBox.Update(browser.SafehWnd(), "Collecting Carport Details", LogFileName);
									hdCounty.GarageList.Add(new Garages("Carport", CF.GetNumbersOnly(tdElements[1].Text), true));
									chrome.HighlightElement(thElement);
									chrome.HighlightElement(tdElements[1]);
									break;
								case "FOP":
								case "UOP":
									infoBox.Update(browser.SafehWnd(), "Collecting Open Porch Details", LogFileName);
									// The entry joins the description with the cell text as it
									// stands. For example, a size cell of 240 gives "Porch - Open,
									// 240sf".
									hdCounty.PorchDeckPatio.Add("Porch - Open, " + tdElements[1].Text + "sf");
									chrome.HighlightElement(thElement);
									chrome.HighlightElement(tdElements[1]);
									break;
								case "FEP":
									infoBox.Update(browser.SafehWnd(), "Collecting Enclosed Porch Details", LogFileName);
									hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 50%, " + tdElements[1].Text + "sf");
									chrome.HighlightElement(thElement);
									chrome.HighlightElement(tdElements[1]);
									break;
								case "FSP":
									infoBox.Update(browser.SafehWnd(), "Collecting Screened Porch Details", LogFileName);
									hdCounty.PorchDeckPatio.Add("Porch - Screened, " + tdElements[1].Text + "sf");
									chrome.HighlightElement(thElement);
									chrome.HighlightElement(tdElements[1]);
									break;
								case "PTO":
									infoBox.Update(browser.SafehWnd(), "Collecting Patio Details", LogFileName);
									hdCounty.PorchDeckPatio.Add("Patio - Open, " + tdElements[1].Text + "sf");
									chrome.HighlightElement(thElement);
									chrome.HighlightElement(tdElements[1]);
									break;
								// When the code in th is not recognised, the description in td[0]
								// is tried instead. Unmatched rows are neither recorded nor
								// highlighted.
								default:
									switch (tdElements[0].Text.Trim())
									{
										case "PATIO 1":
										case "PATIO 2":
											infoBox.Update(browser.SafehWnd(), "Collecting Patio Details", LogFileName);
											hdCounty.PorchDeckPatio.Add("Patio - Open, " + tdElements[1].Text + "sf");
											chrome.HighlightElement(tdElements[0]);
											chrome.HighlightElement(tdElements[1]);
											break;
										case "POOL":
										case "POOL 2":
											infoBox.Update(browser.SafehWnd(), "Collecting Pool Details", LogFileName);
											// The size picks the pool tier: 650 gives the large
											// tier, while 450, or any size up to 600 including
											// smaller ones, gives the 300 - 600 tier.
											if (CF.ConvertStringToInteger(CF.GetNumbersOnly(tdElements[1].Text)) > 600)
												hdCounty.Pool = "Inground - large > 600 sq. ft.";
											else
												hdCounty.Pool = "Inground - 300 - 600 sq. ft.";

											// The pool and enclosure rows each check for the
											// other. Whichever is read second sets
											// PoolScreenedEnclosure, so row order does not matter.
											if (!string.IsNullOrWhiteSpace(hdCounty.ScreenedEnclosureSquareFeet))
												hdCounty.PoolScreenedEnclosure = true;
											chrome.HighlightElement(tdElements[0]);
											chrome.HighlightElement(tdElements[1]);
											break;
										case "SCREEN ENC":
											infoBox.Update(browser.SafehWnd(), "Collecting Screened Enclosure", LogFileName);
											// The enclosure size is stored as trimmed text here,
											// while ExtraFeaturesTable stores only the digits of
											// the same kind of value.
											hdCounty.ScreenedEnclosureSquareFeet = tdElements[1].Text.Trim();

											if (!string.IsNullOrWhiteSpace(hdCounty.Pool))
												hdCounty.PoolScreenedEnclosure = true;
											chrome.HighlightElement(tdElements[0]);
											chrome.HighlightElement(tdElements[1]);
											break;
										case "HOT TUB":
											infoBox.Update(browser.SafehWnd(), "Collecting Hot Tub Details", LogFileName);
											hdCounty.HotTub = true;
											chrome.HighlightElement(tdElements[0]);
											chrome.HighlightElement(tdElements[1]);
											break;
										case "FP PF 2":
											infoBox.Update(browser.SafehWnd(), "Collecting Hot Tub Details", LogFileName);
											hdCounty.Fireplaces = tdElements[1].Text.Trim();
											chrome.HighlightElement(tdElements[0]);
											chrome.HighlightElement(tdElements[1]);
											break;
										default: break;
									}
									break;
							}
						}
					}
				}
			}
			catch (Exception exception)
			{
				Logging.writeLog("Error in BuildingAreaTypesTable Method: " + exception.Message + " StackTrace: " + exception.StackTrace, LogFileName);
			}
		}

		/// <summary>
		/// Reads extra feature rows that have exactly four td cells. The description is in td[0]
		/// and the quantity or size in td[1]. A pool or enclosure found here is cross-checked the
		/// same way as in BuildingAreaTypesTable.
		/// </summary>
		private void ExtraFeaturesTable(IWebElement t)
		{
			try
			{
				IList<IWebElement> rowElements = t.FindElements(By.TagName("tr"));
				foreach (IWebElement rowElement in rowElements)
				{
					IList<IWebElement> tdElements = rowElement.FindElements(By.TagName("td"));
					IWebElement thElement = rowElement.FindElement(By.TagName("th"));
					if (tdElements.Count == 4 && !string.IsNullOrWhiteSpace(tdElements[0].Text))
					{

						switch (tdElements[0].Text.Trim())
						{
							case "POOL CONCRETE":
								infoBox.Update(browser.SafehWnd(), "Collecting Pool Details", LogFileName);
								if (CF.ConvertStringToInteger(CF.GetNumbersOnly(tdElements[1].Text)) > 600)
									hdCounty.Pool = "Inground - large > 600 sq. ft.";
								else
									hdCounty.Pool = "Inground - 300 - 600 sq. ft.";

								if (!string.IsNullOrWhiteSpace(hdCounty.ScreenedEnclosureSquareFeet))
									hdCounty.PoolScreenedEnclosure = true;
								break;
							case "SPA":
							case "HOT TUB":
								infoBox.Update(browser.SafehWnd(), "Collecting Hot Tub/SPA Details", LogFileName);
								hdCounty.HotTub = true;
								break;
							case "FIREPLACE-C":
								infoBox.Update(browser.SafehWnd(), "Collecting Fireplace Details", LogFileName);
								hdCounty.Fireplaces = tdElements[1].Text;
								break;
							case "STONE/BRICK PATIO":
								// The raw cell text is stored as is, with no conversion to a count
								// or size.
								hdCounty.Patios = tdElements[1].Text;
								break;
							default:
								// Enclosure rows are matched by substring, so any description
								// containing POOLENCL counts. All other unmatched rows continue
								// without reaching the highlight below.
								if (tdElements[0].Text.Contains("POOLENCL"))
								{
									infoBox.Update(browser.SafehWnd(), "Collecting POol Enclosure Details", LogFileName);
									hdCounty.ScreenedEnclosureSquareFeet = CF.GetNumbersOnly(tdElements[1].Text);

									if (!string.IsNullOrWhiteSpace(hdCounty.Pool))
										hdCounty.PoolScreenedEnclosure = true;
								}
								else
									continue;

								break;
						}
						// Only td[1] is highlighted here, and only for rows a case above accepted.
						if (browser is Automation.AutomateChrome chrome)
						{
							chrome.HighlightElement(tdElements[1]);
						}
					}
				}
			}
			catch (Exception exception)
			{
				Logging.writeLog("Error in ExtraFeaturesTable Method: " + exception.Message + " StackTrace: " + exception.StackTrace, LogFileName);
			}
		}

		/// <summary>
		/// Hands the table to the shared Ta_Bills.SalesTable routine along with the header texts of
		/// the date and price columns it should use.
		/// </summary>
		private void SalesTable(IWebElement t)
		{
			try
			{
				if (browser is Automation.AutomateChrome chrome)
				{
					Ta_Bills.SalesTable(chrome, browser, infoBox, hdCounty, t, "Sale Date", "Sale Price", LogFileName);
				}
			}
			catch (Exception exception)
			{
				Logging.writeLog("Error in SalesTable Method: " + exception.Message + " StackTrace: " + exception.StackTrace, LogFileName);
			}
		}

		#endregion

		#region Translator

		/// <summary>
		/// Compares the trimmed, upper-cased text, so case and padding do not matter. Values with
		/// no matching case keep their original text.
		/// </summary>
		private void ConvertRoofMaterial()
		{
			if (!string.IsNullOrEmpty(hdCounty.RoofMaterial))
			{
				switch (hdCounty.RoofMaterial.Trim().ToUpper())
				{
					case "03-ASPHALT":
					case "ASPHALT":
					case "MINIMUM":
						hdCounty.RoofMaterial = "Composite Shingle";
						break;
					case "ENG SHINGL":
					case "COMP SHNGL":
						hdCounty.RoofMaterial = "Composite Shingle";
						break;
					case "CONC. TILE":
						hdCounty.RoofMaterial = "Tile-Concrete";
						break;
					case "MODULAR MT":
					case "ENAMELED METAL":
						hdCounty.RoofMaterial = "Metal";
						break;
					case "CONCRETE TILE FLAT OR BARREL":
						hdCounty.RoofMaterial = "Tile-Concrete";
						break;
				}
			}
		}
		/// <summary>
		/// Splits the floor cover text on either ";" or "*" and gives each listed cover an equal
		/// share. For example, "CARPET;HARDTILE" sets Carpet and Tile to "50". Three covers give
		/// 33, 33 and 34 so they add up to 100.
		/// </summary>
		private void ConvertFlooring()
		{
			if (!string.IsNullOrEmpty(hdCounty.Flooring))
			{
				if (hdCounty.Flooring.Contains(";"))
				{
					hdCounty.Flooring = hdCounty.Flooring.Replace(";", "*");
				}
				List<string> listFloorCoverings = new List<string>();
				string[] floorings = hdCounty.Flooring.Split('*');
				foreach (string flooring in floorings)
				{
					listFloorCoverings.Add(flooring.ToUpper().Trim());
				}
				string flooringPercent = null;
				// The share is based on the count of every entry, recognised or not, so an unknown
				// cover still takes its part. If two entries map to the same field, the later one
				// overwrites it. With four or more entries none of these branches match and the
				// share stays null.
				for (int i = 0; i < listFloorCoverings.Count; i++)
				{
					if (floorings.Length == 1)
						flooringPercent = "100";
					else if (floorings.Length == 2)
						flooringPercent = "50";
					else if (floorings.Length == 3 && i < 2)
						flooringPercent = "33";
					else if (floorings.Length == 3 && i == 2)
						flooringPercent = "34";

					switch (listFloorCoverings[i])
					{
						case "CARPET":
							hdCounty.Carpet = flooringPercent;
							break;
						case "HARDWOOD":
						case "PARQUET":
							hdCounty.Hardwood = flooringPercent;
							break;
						case "ASPHALT TILE":
						case "CLAY TILE":
						case "HARDTILE":
							hdCounty.Tile = flooringPercent;
							break;
						case "VINYL":
						case "SHEET VINYL":
							hdCounty.Vinyl = flooringPercent;
							break;
						case "TERRAZZO":
							hdCounty.Terrazzo = flooringPercent;
							break;
					}
				}
			}
		}
		/// <summary>
		/// Matches the trimmed text case-sensitively, so for example "Duplex" as written on the
		/// page is not matched by the "DUPLEX" case. Unmatched values keep their text, and Families
		/// and UnitsInBuilding stay unset.
		/// </summary>
		private void ConvertStructureType()
		{
			if (!string.IsNullOrEmpty(hdCounty.StructureType))
			{
				switch (hdCounty.StructureType.Trim())
				{
					case "SINGLE FAMILY":
					case "Single Family":
					case "0100 - Single Family":
						hdCounty.StructureType = "Single Family";
						hdCounty.Families = "1";
						hdCounty.UnitsInBuilding = "1";
						break;
					case "DUPLEX":
						hdCounty.StructureType = "Duplex";
						hdCounty.Families = "2";
						hdCounty.UnitsInBuilding = "2";
						break;
					case "TRIPLEX":
						hdCounty.StructureType = "Triplex";
						hdCounty.Families = "3";
						hdCounty.UnitsInBuilding = "3";
						break;
				}
			}
		}
		/// <summary>
		/// Turns the exterior wall text into a construction type and description. Parts are
		/// separated by "*", and each part's percentage is the text after its first "-". Any
		/// exception leaves whatever fields were already set and is discarded.
		/// </summary>
		private void ConvertWallConstruction()
		{
			try
			{
				if (!string.IsNullOrEmpty(hdCounty.Construction))
				{
					// Stories is set to "1" only when it is null, so an empty string from the
					// building table stays as it is.
					if (hdCounty.Stories == null)
						hdCounty.Stories = "1";
					string[] constructions = hdCounty.Construction.Split('*');
					if (constructions.Count() == 1)
					{
						hdCounty.ConstructionType = GetConstructionType(constructions[0]);
						hdCounty.Construction = GetConstruction(constructions[0]);
					}
					else
					{
						string construction1Type = GetConstructionType(constructions[0]);
						string construction1Percentage = constructions[0].Substring(constructions[0].IndexOf("-") + 1);

						string construction2Type = GetConstructionType(constructions[1]);
						string construction2Percentage = constructions[1].Substring(constructions[1].IndexOf("-") + 1);

						// When both parts classify the same way, only the first part's wording is
						// kept. Any parts after the second are not read.
						if (construction1Type == construction2Type)
						{
							hdCounty.ConstructionType = GetConstructionType(constructions[0]);
							hdCounty.Construction = GetConstruction(constructions[0]);
						}
						else
						{
							hdCounty.ConstructionType = "Mixed Masonry-Frame";
							// The masonry percentage is always written first. For example,
							// "CONCRETE BLOCK-60*WOOD SIDING-40" gives Masonry and Frame, so
							// Construction becomes "Masonry 60% - Frame 40%", MasonryConstruction
							// "Concrete Block" and FrameConstruction "Frame".
							if (construction1Type == "Masonry")
							{
								hdCounty.Construction = "Masonry " + construction1Percentage + "% - Frame " + construction2Percentage + "%";
								hdCounty.MasonryConstruction = GetConstruction(constructions[0]);
								hdCounty.FrameConstruction = GetConstruction(constructions[1]);
							}
							else
							{
								hdCounty.Construction = "Masonry " + construction2Percentage + "% - Frame " + construction1Percentage + "%";
								hdCounty.FrameConstruction = GetConstruction(constructions[0]);
								hdCounty.MasonryConstruction = GetConstruction(constructions[1]);
							}
						}
					}
				}
			}
			catch { }
		}

		/// <summary>
		/// Classifies by substring on lower-cased text. "cb stucco" is tested as masonry before
		/// plain "stucco" is tested as frame, so the order of checks matters. Text that matches
		/// neither group is returned unchanged, including its original case and padding.
		/// </summary>
		private string GetConstructionType(string constructionType)
		{
			string construction = constructionType.Trim().ToLower();
			if (construction.Contains("common brick") || construction.Contains("cement brick")
				|| construction.Contains("concrete block") || construction.Contains("cb stucco"))
				return "Masonry";
			else if (construction.Contains("average") || construction.Contains("wood")
				 || construction.Contains("wd") || construction.Contains("hardiboard") || construction.Contains("stucco"))
				return "Frame";
			else
				return constructionType;
		}

		/// <summary>
		/// Maps wall wording to a construction description using ordered substring tests, so
		/// "common brick" wins over anything tested later. Plain "stucco" without a wood term
		/// matches nothing here and comes back unchanged, even though GetConstructionType classes
		/// it as Frame.
		/// </summary>
		private string GetConstruction(string construction)
		{
			string wConstruction = construction.Trim().ToLower();
			if (wConstruction.Contains("common brick"))
				return "Solid Brick";
			else if (wConstruction.Contains("face brick") && wConstruction.Contains("concrete block"))
				return "Concrete Block";
			else if (wConstruction.Contains("concrete block") || wConstruction.Contains("cement brick"))
				return "Concrete Block";
			else if (wConstruction.Contains("cb stucco"))
				return "Concrete Block - Stucco";
			else if (wConstruction.Contains("hardiboard"))
				return "Hardiplank Siding";
			else if (wConstruction.Contains("average") || wConstruction.Contains("wood")
				 || wConstruction.Contains("wd"))
			{
				// A wood or average wall that also mentions stucco becomes "Frame - Stucco". For
				// example, "wd frame stucco" gives that result, while "wood siding" gives "Frame".
				if (wConstruction.Contains("stucco"))
					return "Frame - Stucco";
				else
					return "Frame";
			}
			else
				return construction;
		}

		/// <summary>
		/// Fills defaults only for fields that are still null or empty, so values read from the
		/// site are never replaced. Clearing PoolScreenedEnclosure alongside the "None" pool keeps
		/// an enclosure flag from standing without a pool.
		/// </summary>
		private void GetItemsNotMentioned()
		{
			if (string.IsNullOrEmpty(hdCounty.Fireplaces))
				hdCounty.Fireplaces = "None";
			if (string.IsNullOrEmpty(hdCounty.Pool))
			{
				hdCounty.Pool = "None";
				hdCounty.PoolScreenedEnclosure = false;
			}
			if (string.IsNullOrEmpty(hdCounty.CentralHeatAndAir))
				hdCounty.CentralHeatAndAir = "Yes";
			if (string.IsNullOrEmpty(hdCounty.FoundationType))
				hdCounty.FoundationType = "Slab";
		}

		#endregion
	}
}
