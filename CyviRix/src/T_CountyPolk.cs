/*
 * Automates one county property appraiser's site in Chrome: it searches by street address, opens
 * the matching parcel and copies fields from the detail page into hdCounty.
 * NavigatePropertyAppraiser drives the run: SearchPage submits the address and sets wp only once a
 * parcel page is open or awaited. PropertyDetailsPage then sends each detail table to a parser
 * chosen by its text. Those parsers write raw site text straight into hdCounty, and queue porch
 * and garage rows in two lists. CountySpecificTranslator later maps the raw values and the queued
 * rows to the application's fixed vocabulary.
 */
using DocumentFormat.OpenXml.Office2016.Drawing.ChartDrawing;
using DocumentFormat.OpenXml.Wordprocessing;
using OpenQA.Selenium;
using CyviRix.Automation;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Policy;
using System.Windows.Forms;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.TrackBar;
using static System.Net.WebRequestMethods;
using File = System.IO.File;
using System.Collections.ObjectModel;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using DocumentFormat.OpenXml.Drawing.Charts;

namespace CyviRix
{
	public class T_CountyPolk : WebSiteCountyPropertyAppraiser
	{
		/// <summary>
		/// Set on the first parcel table handled; nothing in this class resets it, so the
		/// subdivision is read at most once per instance.
		/// </summary>
		private bool parcelVisited = false;
		private List<string> flooringList = new List<string>();
		/// <summary>
		/// Pairs of (sub-area description, third cell) collected by BuildingSubAreaTable and turned
		/// into PorchDeckPatio entries by CountySpecificTranslator.
		/// </summary>
		private List<Tuple<string, string>> porchDeckPatioList = new List<Tuple<string, string>>();
		/// <summary>
		/// Same shape as the porch list, but consumed into hdCounty.GarageList; neither list is
		/// cleared, so repeated parsing appends duplicates.
		/// </summary>
		private List<Tuple<string, string>> garageCarportList = new List<Tuple<string, string>>();

		public T_CountyPolk(Client C, HomeDetails HDCounty, BrowserType BrowserType = BrowserType.Chrome)
		: base(C, HDCounty, BrowserType)
		{
		}

		public override string CountyName
		{
			get { return "Polk"; }
		}

		protected override string GetCreateSiteURL()
		{
			return "https://www.polkpa.org/CamaDisplay.aspx";
		}

		/// <summary>
		/// The search runs only when the address box is on screen; details are parsed only if wp is
		/// true, as set by SearchPage or earlier in the inherited flow.
		/// </summary>
		public override void NavigatePropertyAppraiser()
		{
			if (browser.TextBoxByIdExists("searchRE_address", new string[] { "NoRegEx" })) SearchPage();
			if (wp)
			{
				CF.WaitUsingTicks(1);
				PropertyDetailsPage();
			}
		}

		private void SearchPage()
		{
			try
			{
				// Builds the query as "number [pre-direction] street name" with no suffix, unit or
				// post-direction, e.g. "123 N ST JOHNS" from a street name containing SAINT.
				StreetAddress SA = CF.ParseAddress(hdCounty.Address);
				// Note check if address contains "SAINT" and replace with "ST"
				if (!string.IsNullOrWhiteSpace(SA.StreetName) && SA.StreetName.ToUpper().Contains("SAINT"))
				{
					SA.StreetName = SA.StreetName.ToUpper().Replace("SAINT", "ST");
				}
				string Address1 = SA.StreetNumber + " ";
				if (!string.IsNullOrWhiteSpace(SA.PreStreetDirection)) Address1 += SA.PreStreetDirection + " ";
				Address1 += SA.StreetName;
				infoBox.Update(browser.SafehWnd(), "Setting Street Address", LogFileName, false);
				browser.TextBoxByIdSetValue("searchRE_address", Address1, new string[] { "NoRegEx" });
				browser.ButtonByValueClick("Search for Property", new string[] { "NoRegEx" });
				CF.WaitUsingTicks(2);

				if (browser is AutomateChrome)
				{
					AutomateChrome chrome = browser as AutomateChrome;

					// The results div holds a table whose first row is a header, so two rows means
					// exactly one match.
					if (chrome._driver.FindElements(By.Id("RESearchResults")).Count > 0)
					{
						IWebElement resultsDiv = chrome._driver.FindElement(By.Id("RESearchResults"));
						ReadOnlyCollection<IWebElement> rowCount = resultsDiv.FindElements(By.TagName("tr"));
						if (rowCount.Count == 2)
						{
							ReadOnlyCollection<IWebElement> rowTDcells = rowCount[1].FindElements(By.TagName("td"));
							// Only a second cell holding a link is clickable; its text is taken as
							// the parcel number before the click.
							if (rowTDcells[1].FindElements(By.TagName("a")).Count > 0)
							{
								infoBox.Update(browser.SafehWnd(), "Clicked Parcel Number For Property", LogFileName, false);
								hdCounty.ParcelNumber = rowTDcells[1].Text.Trim();
								rowTDcells[1].FindElements(By.TagName("a"))[0].Click();
								CF.WaitUsingTicks(4);
								wp = true;
								return;
							}
						}
						// Several matches: the user must pick one, and the loop polls until the
						// propUsage element shows the detail page loaded or CF.ElapsedTime reaches
						// 35, reattaching to the site's tab each pass. wp is set true even if the
						// wait times out.
						if (rowCount.Count > 2)
						{
							if (string.IsNullOrWhiteSpace(hdCounty.Address2)) infoBox.Update(browser.SafehWnd(), "Click The Parcel Number to Load Home Details..", LogFileName, true);
							else infoBox.Update(browser.SafehWnd(), "Click The Parcel Number to Load Home Details.  Unit number is " + hdCounty.Address2, LogFileName, true);

							DateTime timeout = DateTime.Now;
							while ((rowCount.Count > 2) && (chrome._driver.FindElements(By.Id("propUsage")).Count == 0) && (CF.ElapsedTime(timeout) < 35d))
							{
								CF.WaitUsingTicks(2);
								browser.AttachToPageByURL("polkpa.org", 1, true);
							}
							wp = true;
							return;
						}
						else if (rowCount.Count < 3)
						{
							// No Results Found
							CF.WaitUsingTicks(2);
							wp = false;
							infoBox.Update(browser.SafehWnd(), "Address not found", LogFileName, false);
							MessageBox.Show("Address not found.  Verify Address and try again or use Zillow (Alt Source Link) to get Parcel ID.", "Address Not Found", MessageBoxButtons.OK);
							return;
						}
					}
				}
			}
			catch (Exception E)
			{
				Logging.writeLog("Error in FindHome Method: " + E.Message + " StackTrace: " + E.StackTrace, LogFileName);
			}
		}

		private void PropertyDetailsPage()
		{
			// The genData div marks the parcel detail page; without it nothing is read.
			if (browser.DivByIdExists("genData", new string[] { "NoRegEx" })) // Make sure we are on the results page
			{
				if (browser is AutomateChrome)
				{
					AutomateChrome chrome = browser as AutomateChrome;
					infoBox.Update(browser.SafehWnd(), "Getting Propery Info", LogFileName, false);
					ReadOnlyCollection<IWebElement> tables = chrome._driver.FindElements(By.TagName("Table"));
					// Tables are classified by their visible text, and the else-if order decides
					// ties: a table containing both "Neighborhood" and "Sales Price" goes only to
					// the parcel handler.
					foreach (IWebElement table in tables)
					{
						if (string.IsNullOrWhiteSpace(table.Text)) continue;

						// Sales Information(Includes Subdivision)
						if (table.Text.Contains("Neighborhood")) ParcelInformationTable(chrome, table);
						// Sales / Sale 
						else if (table.Text.Contains("Sales Price")) SalesTable(chrome, table);
						// Residential
						else if (table.Text.Contains("Element"))BuildingElementsTable(chrome, table);

                        else if (table.Text.Contains("Code/Description"))
                            BuildingSubAreaTable(chrome, table);
                    }
					try
					{
						// Year built sits in the first cell of the first building table as a
						// multi-line block; the fourth line is kept, e.g. "A\r\nB\r\nC\r\n1985"
						// gives index 3 "1985" before digit filtering.
						ReadOnlyCollection<IWebElement> YBelement = chrome._driver.FindElements(By.XPath("//*[@id=\"bldngs\"]/div[1]/table/tbody/tr[1]/td[1]"));
						if (YBelement.Count >= 1)
						{
							string ytext = YBelement[0].Text;
							string[] textarray = ytext.Replace("\r\n", "*").Split('*');

							if (textarray.Count() >= 4)
								hdCounty.YearBuilt = CF.GetNumbersOnly(textarray[3]);
						}
					}
					catch
					{
                    }
				}
			}
		}
		private void ParcelInformationTable(AutomateChrome chrome, IWebElement table)
		{
			// Matching tables after the first are skipped once the flag is set.
			if (parcelVisited) return; // we need this bool due to the fact polk has three different process it will hit all three controls in a search.
			parcelVisited = true;
			ReadOnlyCollection<IWebElement> rows = table.FindElements(By.TagName("tr"));
			foreach (IWebElement row in rows)
			{
				try
				{
					ReadOnlyCollection<IWebElement> td = row.FindElements(By.TagName("td"));

					// Only label/value rows with exactly two cells are considered; each row has
					// its own try so one bad row does not stop the rest.
					if (td.Count != 2 || string.IsNullOrWhiteSpace(row.Text)) continue;
					switch (td[0].Text.Trim())
					{
						case "Subdivision":
							infoBox.Update(browser.SafehWnd(), "Getting Subdivision", LogFileName, false);
							chrome.HighlightElement(td[1]);
							hdCounty.Subdivision = td[1].Text.Trim();
							break;
					}
				}
				catch { }
			}
		}

		private void SalesTable(AutomateChrome chrome, IWebElement table)
		{
			ReadOnlyCollection<IWebElement> rows = table.FindElements(By.TagName("tr"));
			foreach (IWebElement row in rows)
			{
				try
				{
					ReadOnlyCollection<IWebElement> td = row.FindElements(By.TagName("td"));
					// The first row with at least five cells whose fifth cell's digits exceed
					// 10000 is taken as the purchase, e.g. "$10,000" gives 10000 and is skipped
					// while "$10,001" is used; break stops after it.
					if (td.Count < 5 || CF.ConvertStringToInteger(CF.GetNumbersOnly(td[4].Text)) <= 10000)continue;
					infoBox.Update(browser.SafehWnd(), "Getting Purchase Date", LogFileName, false);
					chrome.HighlightElement(td[1]);
					DateTime purchaseDate;
					// An unparsable date leaves PurchaseDate as it was, but the price is still
					// recorded.
					if (DateTime.TryParse(td[1].Text.Trim(), out purchaseDate))
						hdCounty.PurchaseDate = purchaseDate.ToString("MM/dd/yyyy");
					infoBox.Update(browser.SafehWnd(), "Getting Purchase Price", LogFileName, false);
					chrome.HighlightElement(td[4]);
					// Keeps only the text before the first comma of the filtered price.
					hdCounty.PurchasePrice = CF.GetNumbersAndDecimalOnly(td[4].Text.Trim()).Split(',')[0];
					break;
				}
				catch { }
			}
		}

		private void BuildingElementsTable(AutomateChrome chrome, IWebElement table)
		{
			ReadOnlyCollection<IWebElement> rows = table.FindElements(By.TagName("tr"));
			foreach (IWebElement row in rows)
			{
				try
				{
					ReadOnlyCollection<IWebElement> td = row.FindElements(By.TagName("td"));
                    // Element rows have three cells; depending on the label, the value is read
                    // from the second or the third cell.
                    if (td.Count != 3 || string.IsNullOrWhiteSpace(row.Text)) continue;
					switch (td[0].Text.Trim().ToUpper()) // BEDROOM, FULL BATH, HALF BATH, FIREPLACE, CENTRAL HEAT, STYLE, UNITS, STORIES, FOUNDATION
					{
						case "BEDROOM":
							break;
						case "FULL BATH":
							infoBox.Update(browser.SafehWnd(), "Getting Full Bath", LogFileName, false);
							chrome.HighlightElement(td[1]);
							hdCounty.FullBathCount = CF.GetNumbersOnlyOrReturnEmpty(td[1].Text);
							break;
						case "HALF BATH":
							// Here continue moves to the next row, so a half bath of exactly "0"
							// leaves HalfBathCount unset and no half-bath type is added later.
							if (td[1].Text == "0")continue;
							infoBox.Update(browser.SafehWnd(), "Getting Half Baths Count", LogFileName, false);
							chrome.HighlightElement(td[1]);
							hdCounty.HalfBathCount = CF.GetNumbersOnlyOrReturnEmpty(td[1].Text);
							break;
								case "FIREPLACE":
							infoBox.Update(browser.SafehWnd(), "Getting Fireplaces", LogFileName, false);
							chrome.HighlightElement(td[1]);
							hdCounty.Fireplaces = td[1].Text.Trim();
							break;
						case "CNTRL HEATING / AC":
							infoBox.Update(browser.SafehWnd(), "Getting Central Heating / AC", LogFileName, false);
							chrome.HighlightElement(td[1]);
							hdCounty.CentralHeatAndAir = td[1].Text.Trim();
							break;
						case "STYLE":
							infoBox.Update(browser.SafehWnd(), "Getting Structure Type", LogFileName, false);
							chrome.HighlightElement(td[2]);
							hdCounty.StructureType = td[2].Text.Trim();
							break;
						case "UNITS":
							infoBox.Update(browser.SafehWnd(), "Getting Units", LogFileName, false);
							chrome.HighlightElement(td[2]);
							hdCounty.UnitsInBuilding = CF.GetNumbersOnly(td[2].Text);
							break;
						case "STORY HEIGHT INFO ONLY":
							infoBox.Update(browser.SafehWnd(), "Getting Stories", LogFileName, false);
							chrome.HighlightElement(td[2]);
							hdCounty.Stories = CF.GetNumbersOnly(td[2].Text);
							break;
						case "SUBSTRUCT":
							infoBox.Update(browser.SafehWnd(), "Getting Foundation", LogFileName, false);
							chrome.HighlightElement(td[2]);
							hdCounty.FoundationType = td[2].Text.Trim();
							break;
						case "CONSTRUCTION TYPE":
						case "FRAME / CONST TYPE":
							infoBox.Update(browser.SafehWnd(), "Getting Construction Type", LogFileName, false);
							chrome.HighlightElement(td[2]);
							hdCounty.ConstructionType = td[2].Text.Trim();
							break;
						case "EXTERIOR WALL":
							infoBox.Update(browser.SafehWnd(), "Getting Wall Construction", LogFileName, false);
							chrome.HighlightElement(td[2]);
							hdCounty.Construction = td[2].Text.Trim();
							break;
						case "ROOF STRUCTURE":
							infoBox.Update(browser.SafehWnd(), "Getting Roof Shape / Material", LogFileName, false);
							chrome.HighlightElement(td[2]);
							// Split on the hyphen, e.g. "GABLE-SHINGLE" gives shape "GABLE" and
							// material "SHINGLE"; with no hyphen only the shape is set and
							// RoofMaterial keeps its prior value.
							string[] singleelement = td[2].Text.Split('-');
							hdCounty.RoofShape = singleelement[0].Trim();
							if (singleelement.Length >= 2)
								hdCounty.RoofMaterial = singleelement[1].Trim();
							break;
						case "WALL HEIGHT":
							infoBox.Update(browser.SafehWnd(), "Getting Wall Height", LogFileName, false);
							chrome.HighlightElement(td[1]);
							hdCounty.WallHeight = td[1].Text.Trim();
							break;
					}
				}
				catch { }
			}
		}

		private void BuildingSubAreaTable(AutomateChrome chrome, IWebElement table)
		{
			ReadOnlyCollection<IWebElement> rows = table.FindElements(By.TagName("tr"));
			foreach (IWebElement row in rows)
			{
				try
				{
					ReadOnlyCollection<IWebElement> td = row.FindElements(By.TagName("td"));
					if (string.IsNullOrWhiteSpace(row.Text))  continue;

                    // Square footage comes from a two-cell total row: the first space-separated
                    // token of the value, e.g. "1,850 SF" gives "1,850" before CF.GetNumbersOnly.
                    if (td.Count == 2 && td[0].Text.Trim().ToUpper() == "TOTAL LIVING AREA")
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting SQFT", LogFileName, false);
                        hdCounty.SquareFeet = CF.GetNumbersOnly(td[1].Text.Trim().Split(' ')[0]);
                        chrome.HighlightElement(td[1]);
                    }

                    if (td.Count != 3) continue;
                    // Garage/carport is tested before porch/patio, so a description holding both
                    // words lands only in the garage list.
                    switch (td[0].Text.Trim().ToUpper()) // Code/Description, Gross Area, Effective Area
                    {
						case string b when b.Contains("GARAGE") || b.Contains("CARPORT"):
							infoBox.Update(browser.SafehWnd(), "Getting Garage / Carport", LogFileName, false);
							chrome.HighlightElement(td[0]);
							chrome.HighlightElement(td[2]);
							// The description and third cell are stored raw; type mapping and the
							// positive-area check happen in CountySpecificTranslator.
							garageCarportList.Add(Tuple.Create(td[0].Text.Trim(), td[2].Text.Trim()));
							break;
						case string b when b.Contains("PORCH") || b.Contains("PATIO"):
							infoBox.Update(browser.SafehWnd(), "Getting Porch / Patio", LogFileName, false);
							chrome.HighlightElement(td[0]);
							chrome.HighlightElement(td[2]);
							porchDeckPatioList.Add(Tuple.Create(td[0].Text.Trim(), td[2].Text.Trim()));
							break;
					}
				}
				catch { }
			}
		}

        public override void DisplayInformationalMessage()
		{
		}
		/// <summary>
		/// Once the counties Data has been extracted we can perform translation
		/// that is specific to this counties extraction.
		/// </summary>
		protected override bool CountySpecificTranslator()
		{
			// Bath grades are filled purely from whether a count was captured.
			if (!string.IsNullOrWhiteSpace(hdCounty.FullBathCount)) hdCounty.FullBathType = "Full Builders Grade";
			if (!string.IsNullOrWhiteSpace(hdCounty.HalfBathCount)) hdCounty.HalfBathType = "Half Builders Grade";
			if (!string.IsNullOrWhiteSpace(hdCounty.Fireplaces))
			{
				// "Y" becomes "1", anything else keeps only its digits, and a resulting "0" is
				// replaced by "None".
				hdCounty.Fireplaces = (hdCounty.Fireplaces == "Y") ? "1" : CF.GetNumbersOnly(hdCounty.Fireplaces);
				if (hdCounty.Fireplaces == "0") hdCounty.Fireplaces = "None";
			}
			if (!string.IsNullOrWhiteSpace(hdCounty.CentralHeatAndAir)) hdCounty.CentralHeatAndAir = GetCentralHeatAndAir(hdCounty.CentralHeatAndAir);
			if (!string.IsNullOrWhiteSpace(hdCounty.StructureType)) hdCounty.StructureType = GetStructureType(hdCounty.StructureType);
			// Any foundation text without "Piers" (any case) becomes "Slab".
			if (!string.IsNullOrWhiteSpace(hdCounty.FoundationType)) hdCounty.FoundationType = hdCounty.FoundationType.ToUpper().Contains("PIERS") ? "Piers (elevated)" : "Slab";
			// ConstructionType must be translated before Construction, because GetConstruction
			// branches on the translated "Masonry" or "Frame"; swapping these lines would make
			// wall construction always "".
			if (!string.IsNullOrEmpty(hdCounty.ConstructionType)) hdCounty.ConstructionType = GetConstructionType(hdCounty.ConstructionType);
			if (!string.IsNullOrWhiteSpace(hdCounty.Construction)) hdCounty.Construction = GetConstruction(hdCounty.Construction);
			if (!string.IsNullOrWhiteSpace(hdCounty.RoofMaterial)) hdCounty.RoofMaterial = GetRoofMaterial(hdCounty.RoofMaterial);
			if (porchDeckPatioList.Count > 0)
			{
				foreach (Tuple<string, string> porchDeckPatio in porchDeckPatioList)
				{
					string item1 = GetPorchDeckPatioType(porchDeckPatio.Item1);
					string item2 = porchDeckPatio.Item2;
					// Each kept entry reads like "Porch - Screened , 240sf"; rows whose area is
					// not a positive integer or whose type maps to "" are dropped.
					if (CF.ConvertStringToInteger(item2) > 0 && !string.IsNullOrWhiteSpace(item1)) hdCounty.PorchDeckPatio.Add(item1 + " , " + item2 + "sf");
				}
			}

			if (garageCarportList.Count > 0)
			{
				foreach (Tuple<string, string> garageCarport in garageCarportList)
				{
					string item1 = GetGarageCarportType(garageCarport.Item1);
					string item2 = garageCarport.Item2;
					// Garage rows follow the same filter, with the mapped type and raw area passed
					// to Garages.
					if (CF.ConvertStringToInteger(item2) > 0 && !string.IsNullOrWhiteSpace(item1)) hdCounty.GarageList.Add(new Garages(item1, item2, true));
				}
			}
			return true;
		}

		/// <summary>
		/// Unrecognised values return "", which overwrites the captured text rather than keeping
		/// it.
		/// </summary>
		private string GetCentralHeatAndAir(string centralHeatAndAir)
		{
			switch (centralHeatAndAir.Trim().ToUpper())
			{
				case "Y":
				case "CENTRAL":
				case "ELECTRIC":
				case "HEAT & AIR CONDITIONING, DUCTED": return "Yes";
				case "N": return "No";
				default: return "";
			}
		}

		/// <summary>
		/// Matching is case-sensitive on the trimmed hdCounty.StructureType; anything other than
		/// the two listed labels returns "".
		/// </summary>
		private string GetStructureType(string structureType)
		{
			switch (hdCounty.StructureType.Trim())
			{
				case "SINGLE FAMILY DWELLING DETACHED":
				case "SINGLE FAMILY": return "Single Family";
				default: return "";
			}
		}

		private string GetConstructionType(string constructionType)
		{
			switch (constructionType.Trim().ToUpper())
			{
				// Tests run in order, so text containing both "STUCCO" and "CB DOWN/WOOD UP" maps
				// to "Masonry", while "CB DOWN/WOOD UP" alone is matched before the plain "WOOD"
				// test.
				case string cases when cases.Contains("MASONRY") || cases.Contains("MASONRY OR CONC WALLS") || cases.Contains("STUCCO") : return "Masonry";
                case string cases when cases.Contains("CB DOWN/WOOD UP"): return "Mixed Masonry-Frame";
                case string cases when cases.Contains("WOOD"): return "Frame";
			}
			return "";
		}
		private string GetConstruction(string construction)
		{
			// Mapping depends on the already translated ConstructionType; for any other type, or
			// an unlisted wall value, the result is "".
			if (hdCounty.ConstructionType == "Masonry")
			{
				switch (construction.Trim().ToUpper())
				{
					case string cases when cases.Contains("UNFINISHED") || cases == "NONE": return "Concrete Block";
					case string cases when cases.Contains("STUCCO"): return "Concrete Block - Stucco";
					case string cases when cases.Contains("BRICK"): return "Solid Brick";
				}
			}
			else if (hdCounty.ConstructionType == "Frame")
			{
				switch (construction.Trim().ToUpper())
				{
					case "NONE": return "Frame";
					case "WOOD": return "Wood Siding";
				}
			}
			return "";
		}
		private string GetRoofMaterial(string roofMaterial)
		{
			// Only exact matches after trimming and upper-casing map; an unlisted material becomes
			// "".
			switch (roofMaterial.ToUpper().Trim())
			{
				case "SHINGLE":
				case "ASPHALT OR ASPHALT/FIBERGLASS BASE SHINGLES":return "Composite Shingle";
				case "CONC. TILE": return "Tile-Concrete";
				case "ENAMELED METAL": return "Metal";
				case "CONCRETE TILE FLAT OR BARREL": return "Tile-Concrete";
				case "TAR & GRAVEL": return "Tar and Gravel";
	}
			return "";
		}
		private string GetPorchDeckPatioType(string item1)
		{
			if (string.IsNullOrWhiteSpace(item1)) return "";
			// First match wins: "SCREEN PATIO" becomes "Porch - Screened", and "ENCL" is checked
			// before "PATIO" and "OPEN".
			switch (item1.ToUpper())
			{
				case string b when b.Contains("SCREEN"): return "Porch - Screened";
				case string b when b.Contains("ENCL"): return "Porch - Enclosed - 50%";
				case string b when b.Contains("PATIO"): return "Patio - Open";
				case string b when b.Contains("OPEN"): return "Porch - Open";
			}
			return "";
		}
		private string GetGarageCarportType(string item1)
		{
			if (string.IsNullOrWhiteSpace(item1)) return "";
			switch (item1.ToUpper())
			{
				// Carport is tested first; any other description containing "GARAGE" maps to
				// "Attached", and unmatched text returns "", which the translator drops.
				case string b when b.Contains("CARPORT"): return "Carport";
				case string b when b.Contains("GARAGE"): return "Attached";
			}
			return "";
		}
	}
}
