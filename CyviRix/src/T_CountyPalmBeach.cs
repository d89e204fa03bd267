/*
 * Reads property details from the Palm Beach County property appraiser site through an
 * AutomateChrome browser and stores them in hdCounty. NavigatePropertyAppraiser works out which
 * page is showing and runs the matching handler in search, results, details order. SearchPage
 * builds searchTerm from the parcel number or the address and submits it, and ResultPage pages
 * through the result grid looking for a row equal to searchTerm. PropertyPage sends each details
 * table to a reader chosen by the text of its first row, and the readers store raw site text,
 * often joined with "*". CountySpecificTranslator then rewrites those stored values into the
 * program's own wording, so it relies on the formats the readers build.
 */
using OpenQA.Selenium;
using System;
using System.Collections.Generic;
using System.Linq;
using CyviRix.Automation;
using System.Web.UI.WebControls;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Text.RegularExpressions;

#nullable disable

namespace CyviRix
{
	/// <summary>
	/// Palm Beach County Home Tag
	/// </summary>
	public sealed class T_CountyPalmBeach : WebSiteCountyPropertyAppraiser
	{
		private IWebElement IFrame;
		/// <summary>
		/// Set by SearchPage and compared by ResultPage against grid cells, so ResultPage can only
		/// match after SearchPage has run on this instance; the address form is upper-cased, e.g.
		/// "123 Main St" with unit "Apt 4" becomes "123 MAIN ST 4".
		/// </summary>
		private string searchTerm;

		#region Constructor
		public T_CountyPalmBeach(Client C, HomeDetails HDCounty, BrowserType BrowserType = BrowserType.Chrome) : base(C, HDCounty, BrowserType) { }
		#endregion

		#region Properties
		/// <summary>
		/// County Name
		/// </summary>
		public override string CountyName => "Palm Beach";
		#endregion

		#region Methods
		/// <summary>
		/// Create the New Site
		/// </summary>
		/// <returns>sURL</returns>
		protected override string GetCreateSiteURL()
		{
			return "https://pbcpao.gov/index.htm";
		}

		/// <summary>
		/// Navigate Tag
		/// </summary>
		public override void NavigatePropertyAppraiser()
		{
			// The three checks run independently, so one call can submit the search and then also
			// handle results or details if those elements are already present; the "realsrchVal"
			// box marks the search page, the "searchGrid" table or a no-results message marks the
			// results page, and Print, Close Tabs or "parcelId" in the URL mark the details page.
			if (browser.TextBoxByIdExists("realsrchVal", "NoRegEx")) SearchPage();

			//Result
			if (browser.TableByIdExists("searchGrid", "NoRegEx")
				|| browser.ElementByTextExists("No Results matched", "UseRegEx")) ResultPage();

			//Details
			if (browser.DivByTextExists("Print", "UseRegEx") || browser.ElementByTextExists("Close Tabs", "UseRegEx")
				|| browser.GETURL().Contains("parcelId")) PropertyPage();
		}

		/// <summary>
		/// Displays Informational Messages
		/// </summary>
		public override void DisplayInformationalMessage()
		{
		}

		/// <summary>
		/// County Specific fields
		/// </summary>
		/// <returns></returns>
		protected override bool CountySpecificTranslator()
		{
			// Rewrites values the page readers stored as raw site text: SetFlooring splits the
			// "*"-joined Floor Type list, SetConstruction matches the exact "*"-joined exterior
			// wall text, and SetStructureType expects the use code already filtered by UsageTable.
			// The method returns true in every case.
			SetFlooring();
			SetConstruction();
			SetStructureType();
			SetPurchaseDate();

			// The pool text is compared upper-cased, e.g. "Pool - In-Ground" read from the
			// extra-features table becomes "POOL - IN-GROUND" and is replaced by the size bracket
			// below; any other value stays as read.
			if (!string.IsNullOrWhiteSpace(hdCounty.Pool))
			{
				switch (hdCounty.Pool.ToUpper())
				{
					case "POOL - IN-GROUND":
						hdCounty.Pool = "Inground - 300 - 600 sq. ft.";
						break;

				}
			}

			return true;
		}
		#endregion

		#region Property Page
		/// <summary>
		/// On Details page navigation
		/// </summary>
		private void PropertyPage()
		{
			// The try wraps the whole table loop, so an exception from one table, including
			// ParcelTable and SalesTable, which have no handler of their own, is logged and the
			// tables after it are not read.
			try
			{
				if (browser is AutomateChrome c)
				{
					// Every table on the page is read and classified by its first row's text; the
					// checks run in order and the first match wins, so the order decides which
					// reader gets a table whose header fits more than one label.
					ReadOnlyCollection<IWebElement> table = c._driver.FindElements(By.TagName("table"));

					foreach (IWebElement t in table)
					{
						ReadOnlyCollection<IWebElement> tr = t.FindElements(By.TagName("tr"));
						// Tables whose text is only whitespace are skipped before tr[0] is read.
						if (string.IsNullOrWhiteSpace(t.Text)) continue;

						if (!string.IsNullOrEmpty(tr[0].Text))
						{
							ReadOnlyCollection<IWebElement> td = tr[0].FindElements(By.TagName("td"));

							if (tr[0].Text.Contains("LOCATION ADDRESS")) ParcelTable(t);
							else if (tr[0].Text.StartsWith("SALES DATE")) SalesTable(t);
							else if (tr[0].Text.StartsWith("CODE DESCRIPTION")) GetSquareFeet(t);
							else if (tr[0].Text.StartsWith("Number of Units")) UsageTable(t);
							else if (tr[0].Text.StartsWith("Exterior Wall") || tr[0].Text.StartsWith("Name")) GetBuildingDetails(t);
							else if (tr[0].Text.StartsWith("DESCRIPTION")) GetPropertyExtraFeatures(t);
						}
					}
				}
			}
			catch (Exception e)
			{
				Logging.writeLog($"Error in PropertyPage Method: {e.Message} StackTrace: {e.StackTrace}", LogFileName);//debug
			}
		}

		/// <summary>
		/// Gets the Square Feet
		/// </summary>
		/// <param name="t">SubArea table</param>
		private void GetSquareFeet(IWebElement t)
		{
			// Reads sub-area rows of two shapes: three-cell rows, where the area label is in the
			// middle cell and the porch labels in the first, and two-cell label/value rows. Every
			// matching porch or garage row adds its own entry to the lists.
			try
			{
				if (browser is AutomateChrome c)
				{
					IList<IWebElement> tr = t.FindElements(By.TagName("tr"));

					for (int i = 0; i < tr.Count; i++)
					{

						IList<IWebElement> tdRows = tr[i].FindElements(By.TagName("td"));
						if (tdRows.Count == 3)
						{
							// The three-cell "Area" value only fills SquareFeet when it is empty
							// or "0", whereas the two-cell "Area Under Air" row below replaces it
							// unconditionally, so within this table the under-air figure wins
							// whatever the row order.
							if (tdRows[1].Text.Contains("Area"))
							{
								if (string.IsNullOrWhiteSpace(hdCounty.SquareFeet) || hdCounty.SquareFeet == "0")
								{
									hdCounty.SquareFeet = CF.GetNumbersOnly(tdRows[2].Text);
									c.HighlightElement(tdRows[1]);
									c.HighlightElement(tdRows[2]);
								}
							}
							else if (tdRows[0].Text.Contains("Porch") || tdRows[0].Text.Contains("Patio"))
							{
								infoBox.Update(browser.SafehWnd(), "Getting Open Porch", LogFileName);

								string type;

								// The checks run in this order, so a label holding both "Screened"
								// and "Patio" is stored as a screened porch; the entry joins the
								// type, " , ", the value from the third cell and "sf".
								if (tdRows[0].Text.Contains("Screened")) type = "Porch - Screened";
								else if (tdRows[0].Text.Contains("Enclosed")) type = "Porch - Enclosed - 100%";
								else if (tdRows[0].Text.Contains("Patio")) type = "Patio - Open";
								else type = "Porch - Open";

								hdCounty.PorchDeckPatio.Add($"{type} , {CF.GetNumbersOnly(tdRows[2].Text)}sf");
								c.HighlightElement(tdRows[0]);
								c.HighlightElement(tdRows[2]);
							}
							else if (tdRows[0].Text.Contains("Screen Enclosure"))
							{
								infoBox.Update(browser.SafehWnd(), "Getting Screen Enclosure", LogFileName);
								// Stored as the raw cell text, unlike the other areas in this
								// method.
								hdCounty.ScreenedEnclosureSquareFeet = tdRows[2].Text;
								c.HighlightElement(tdRows[0]);
								c.HighlightElement(tdRows[2]);
							}

							if (tr[i].Text == "Description Year Built Units ") continue;
						}
						else if (tdRows.Count == 2)
						{
							// "Detached" is checked before "Carport", so "Detached Carport" counts
							// as a detached garage; any other label mentioning Garage is stored as
							// Attached.
							if (tdRows[0].Text.Contains("Garage") || tdRows[0].Text.Contains("Carport"))
							{
								infoBox.Update(browser.SafehWnd(), "Getting Garage", LogFileName);
								string garageType;

								if (tdRows[0].Text.Contains("Detached")) garageType = "Detached";
								else if (tdRows[0].Text.Contains("Carport")) garageType = "Carport";
								else garageType = "Attached";

								hdCounty.GarageList.Add(new Garages(garageType, CF.GetNumbersOnly(tdRows[1].Text), true));
								c.HighlightElement(tdRows[0]);
								c.HighlightElement(tdRows[1]);
							}
							else if (tdRows[0].Text.Contains("Porch") || tdRows[0].Text.Contains("Patio"))
							{
								infoBox.Update(browser.SafehWnd(), "Getting Open Porch", LogFileName);

								string type;

								if (tdRows[0].Text.Contains("Screened")) type = "Porch - Screened";
								else if (tdRows[0].Text.Contains("Enclosed")) type = "Porch - Enclosed - 100%";
								else if (tdRows[0].Text.Contains("Patio")) type = "Patio - Open";
								else type = "Porch - Open";

								hdCounty.PorchDeckPatio.Add($"{type} , {CF.GetNumbersOnly(tdRows[1].Text)}sf");
								c.HighlightElement(tdRows[0]);
								c.HighlightElement(tdRows[1]);
							}
							else if (tdRows[0].Text.Contains("Balcony"))
							{
								infoBox.Update(browser.SafehWnd(), "Getting Balcony", LogFileName);
								// Balconies are always stored as wood, and unlike the other rows
								// here their cells are not highlighted.
								hdCounty.PorchDeckPatio.Add($"Balcony - Wood , {CF.GetNumbersOnly(tdRows[1].Text)}sf");
							}
							else if (tdRows[0].Text.Contains("Area Under Air"))
							{
								infoBox.Update(browser.SafehWnd(), "Getting Total Square Footage", LogFileName);
								hdCounty.SquareFeet = CF.GetNumbersOnly(tdRows[1].Text);
								c.HighlightElement(tdRows[0]);
								c.HighlightElement(tdRows[1]);
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				Logging.writeLog($"Error in GetSquareFeet Method: {e.Message} StackTrace: {e.StackTrace}", LogFileName);//debug
			}
		}

		/// <summary>
		/// Gets Information from Building Details
		/// </summary>
		/// <param name="t">Building Details table</param>
		private void GetBuildingDetails(IWebElement t)
		{
			// The label is always cell tdCount (0) and the value cell tdValue (1), and only
			// two-cell rows are read; branches use Contains on the label and run in order, so a
			// label holding two keywords goes to the earlier branch.
			try
			{
				if (browser is AutomateChrome c)
				{
					IList<IWebElement> tr = t.FindElements(By.TagName("tr"));
					int tdCount = 0;
					int tdValue = 1;

					for (int i = 0; i < tr.Count; i++)
					{
						IList<IWebElement> tdRows = tr[i].FindElements(By.TagName("td"));
						if (tdRows.Count == 2)
						{
							if (tdRows[tdCount].Text.Contains("Exterior Wall"))
							{
								infoBox.Update(browser.SafehWnd(), "Getting Exterior Wall", LogFileName);
								// A label containing "1", e.g. "Exterior Wall 1", starts the value
								// afresh; later walls are appended after "*" unless N/A, giving
								// text such as "MSY: CB STUCCO*NONE" that SetConstruction matches
								// exactly.
								if (tdRows[tdCount].Text.Contains("1"))
									hdCounty.Construction = tdRows[tdValue].Text;
								else if (!tdRows[tdValue].Text.Contains("N/A"))
									hdCounty.Construction += $"*{tdRows[tdValue].Text}";
								c.HighlightElement(tdRows[tdCount]);
								c.HighlightElement(tdRows[tdValue]);
							}
							else if (tdRows[tdCount].Text.Contains("Year Built") && !tdRows[tdValue].Text.Contains("Units"))
							{
								// Rows whose value mentions "Units" are skipped, so a row pairing
								// "Year Built" with "Units" does not overwrite YearBuilt.
								infoBox.Update(browser.SafehWnd(), "Getting Year Built", LogFileName);
								hdCounty.YearBuilt = CF.GetNumbersOnly(tdRows[tdValue].Text);
								c.HighlightElement(tdRows[tdCount]);
								c.HighlightElement(tdRows[tdValue]);
							}
							else if (tdRows[tdCount].Text.Contains("Air Condition Desc."))
							{
								infoBox.Update(browser.SafehWnd(), "Getting Air Conditioner ", LogFileName);
								// Any value containing "AC" gives "Yes"; any other value sets an
								// empty string, replacing what an earlier row stored.
								hdCounty.CentralHeatAndAir = tdRows[tdValue].Text.Contains("AC") ? "Yes" : "";
								c.HighlightElement(tdRows[tdCount]);
								c.HighlightElement(tdRows[tdValue]);
							}
							else if (tdRows[tdCount].Text.Contains("Full Baths") || tdRows[tdCount].Text.Contains("No of Bath(s)"))
							{
								// Empty or "0" counts are ignored so an existing count is not
								// overwritten; "No of Bath(s)" rows are treated as full baths.
								if (!string.IsNullOrEmpty(tdRows[tdValue].Text) && tdRows[tdValue].Text != "0")
								{
									infoBox.Update(browser.SafehWnd(), "Getting Number of Full Baths", LogFileName);
									hdCounty.FullBathCount = CF.GetNumbersOnly(tdRows[tdValue].Text);
									hdCounty.FullBathType = "Full Builders Grade";
									c.HighlightElement(tdRows[tdCount]);
									c.HighlightElement(tdRows[tdValue]);
								}
							}
							else if (tdRows[tdCount].Text.Contains("Half Baths"))
							{
								if (!string.IsNullOrEmpty(tdRows[tdValue].Text) && tdRows[tdValue].Text != "0")
								{
									infoBox.Update(browser.SafehWnd(), "Getting Number of Half Baths", LogFileName);
									hdCounty.HalfBathCount = CF.GetNumbersOnly(tdRows[tdValue].Text);
									hdCounty.HalfBathType = "Half Builders Grade";
									c.HighlightElement(tdRows[tdCount]);
									c.HighlightElement(tdRows[tdValue]);
								}
							}
							else if (tdRows[tdCount].Text.Contains("Roof Structure"))
							{
								infoBox.Update(browser.SafehWnd(), "Getting Roof Structure ", LogFileName);
								hdCounty.RoofShape = GetRoofShape(tdRows[tdValue].Text);
								c.HighlightElement(tdRows[tdCount]);
								c.HighlightElement(tdRows[tdValue]);
							}
							else if (tdRows[tdCount].Text.Contains("Roof Cover"))
							{
								infoBox.Update(browser.SafehWnd(), "Getting Roof Cover ", LogFileName);
								hdCounty.RoofMaterial = GetRoofMaterial(tdRows[tdValue].Text);
								c.HighlightElement(tdRows[tdCount]);
								c.HighlightElement(tdRows[tdValue]);
							}
							else if (tdRows[tdCount].Text.Contains("Floor Type"))
							{
								infoBox.Update(browser.SafehWnd(), "Getting Floor Type", LogFileName);
								// Floor Type 1 resets the value; later types are appended after
								// "*" unless the whole current value already equals them, e.g.
								// "CARPETING" then "MARBLE" gives "CARPETING*MARBLE", the form
								// SetFlooring splits.
								if (tdRows[tdCount].Text.Contains("1")) hdCounty.Flooring = tdRows[tdValue].Text;
								else if (hdCounty.Flooring != tdRows[tdValue].Text) hdCounty.Flooring += $"*{tdRows[tdValue].Text}";
								c.HighlightElement(tdRows[tdCount]);
								c.HighlightElement(tdRows[tdValue]);
							}
							else if (tdRows[tdCount].Text.Contains("Stories"))
							{
								infoBox.Update(browser.SafehWnd(), "Getting Stories", LogFileName);
								// Only the text before the first period is passed on, so a value
								// of "1.5" passes "1".
								hdCounty.Stories = CF.GetNumbersOnly(tdRows[tdValue].Text.Split('.')[0]);
								c.HighlightElement(tdRows[tdCount]);
								c.HighlightElement(tdRows[tdValue]);
							}
							else if (tdRows[tdCount].Text.Contains("Pool"))
							{
								infoBox.Update(browser.SafehWnd(), "Getting Pool", LogFileName);
								hdCounty.Pool = tdRows[0].Text;
								c.HighlightElement(tdRows[tdCount]);
								c.HighlightElement(tdRows[tdValue]);
							}
							else if (tdRows[tdCount].Text.Contains("Area"))
							{
								infoBox.Update(browser.SafehWnd(), "Getting Area", LogFileName);
								// Any label containing "Area" that no earlier branch took replaces
								// SquareFeet unconditionally, unlike the empty-or-zero check in
								// GetSquareFeet.
								hdCounty.SquareFeet = CF.GetNumbersOnly(tdRows[tdValue].Text);
								c.HighlightElement(tdRows[tdCount]);
								c.HighlightElement(tdRows[tdValue]);
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				Logging.writeLog($"Error in GetBuildingDetails Method: {e.Message} StackTrace: {e.StackTrace}", LogFileName);//debug
			}
		}

		/// <summary>
		/// Validates the Roof Shape
		/// </summary>
		/// <param name="submitted">Is what is submitted on the page</param>
		/// <returns></returns>
		private string GetRoofShape(string submitted)
		{
			// Returns "USE BING" when the trimmed text occurs within any listed structure name,
			// e.g. "TRUSS" or "GABLE/HIP"; other text is returned trimmed.
			submitted = submitted.Trim();
			List<string> hipRoofs = new List<string>() { "WOOD TRUSS", "TRUSS", "GABLE/HIP", "CONCRETE" };
			if (hipRoofs.Any(el => el.Contains(submitted))) return "USE BING";
			else return submitted;
		}

		/// <summary>
		/// Gather information from Usage table
		/// </summary>
		/// <param name="t">Usage Table</param>
		private void UsageTable(IWebElement t)
		{
			// Reads two-cell rows until the first "Use Code" or "Property Use Code" label;
			// StructureType then keeps only capital letters and spaces, which is the form
			// SetStructureType maps.
			try
			{
				IList<IWebElement> tr = t.FindElements(By.TagName("tr"));
				for (int i = 0; i < tr.Count; i++)
				{
					IList<IWebElement> tdRows = tr[i].FindElements(By.TagName("td"));
					if (tdRows.Count == 2)
					{
						if (tdRows[0].Text.Trim() == "Use Code" || tdRows[0].Text.Trim() == "Property Use Code")
						{
							// Everything that is not a capital letter or a space is deleted. For
							// example, "0100 SINGLE FAMILY" becomes " SINGLE FAMILY", and digits
							// are dropped while spaces are kept.
							hdCounty.StructureType = Regex.Replace(tdRows[1].Text, "[^A-Z ]+", string.Empty);//gets alpha characters and spaces only

							if (browser is AutomateChrome c)
							{
								c.HighlightElement(tdRows[0]);
								c.HighlightElement(tdRows[1]);
							}
							// Returning here leaves any later use-code rows unread.
							return;
						}
					}
				}
			}
			catch (Exception e)
			{
				Logging.writeLog($"Error in UsageTable Method: {e.Message} StackTrace: {e.StackTrace}", LogFileName);//debug
			}
		}

		/// <summary>
		/// Gets the Details out of the Details Table
		/// </summary>
		/// <param name="t">Details Table</param>
		private void DetailsTable(IWebElement t)
		{
			// Reads three-cell rows with the label in the middle cell and the value in the last,
			// using the same rules as GetBuildingDetails except that Area only fills an empty or
			// "0" SquareFeet, roof structure is replaced only for the exact text "WOOD TRUSS", and
			// floor types are appended even when repeated.
			try
			{
				if (browser is AutomateChrome c)
				{
					ReadOnlyCollection<IWebElement> IRowCount = t.FindElements(By.TagName("tr"));

					for (int r = 0; r < IRowCount.Count; r++)
					{
						ReadOnlyCollection<IWebElement> ICellCount = IRowCount[r].FindElements(By.TagName("td"));
						if (ICellCount.Count == 3)
						{
							if (ICellCount[1].Text.Contains("Exterior Wall"))
							{
								infoBox.Update(browser.SafehWnd(), "Getting Exterior Wall", LogFileName);
								if (ICellCount[1].Text.Contains("1"))
									hdCounty.Construction = ICellCount[2].Text;
								else if (!ICellCount[2].Text.Contains("N/A"))
									hdCounty.Construction += $"*{ICellCount[2].Text}";
							}
							else if (ICellCount[1].Text.Contains("Area"))
							{
								if (string.IsNullOrWhiteSpace(hdCounty.SquareFeet) || hdCounty.SquareFeet == "0")
								{
									hdCounty.SquareFeet = CF.GetNumbersOnly(ICellCount[2].Text);
									c.HighlightElement(ICellCount[0]);
									c.HighlightElement(ICellCount[2]);
								}
							}
							else if (ICellCount[1].Text.Contains("Year Built"))
							{
								infoBox.Update(browser.SafehWnd(), "Getting Year Built", LogFileName);
								hdCounty.YearBuilt = CF.GetNumbersOnly(ICellCount[2].Text);
								c.HighlightElement(ICellCount[0]);
								c.HighlightElement(ICellCount[2]);
							}
							else if (ICellCount[1].Text.Contains("Air Condition Desc."))
							{
								infoBox.Update(browser.SafehWnd(), "Getting Air Conditioner ", LogFileName);
								hdCounty.CentralHeatAndAir = ICellCount[2].Text.Contains("AC") ? "Yes" : "";
								c.HighlightElement(ICellCount[0]);
								c.HighlightElement(ICellCount[2]);
							}
							else if (ICellCount[1].Text.Contains("Full Baths") || ICellCount[1].Text.Contains("No of Bath(s)"))
							{
								if (!string.IsNullOrEmpty(ICellCount[2].Text) && ICellCount[2].Text != "0")
								{
									infoBox.Update(browser.SafehWnd(), "Getting Number of Full Baths", LogFileName);
									hdCounty.FullBathCount = CF.GetNumbersOnly(ICellCount[2].Text);
									hdCounty.FullBathType = "Full Builders Grade";
									c.HighlightElement(ICellCount[0]);
									c.HighlightElement(ICellCount[2]);
								}
							}
							else if (ICellCount[1].Text.Contains("Half Baths"))
							{
								if (!string.IsNullOrEmpty(ICellCount[2].Text) && ICellCount[2].Text != "0")
								{
									infoBox.Update(browser.SafehWnd(), "Getting Number of Half Baths", LogFileName);
									hdCounty.HalfBathCount = CF.GetNumbersOnly(ICellCount[2].Text);
									hdCounty.HalfBathType = "Half Builders Grade";
									c.HighlightElement(ICellCount[0]);
									c.HighlightElement(ICellCount[1]);
								}
							}
							else if (ICellCount[1].Text.Contains("Roof Structure"))
							{
								infoBox.Update(browser.SafehWnd(), "Getting Roof Structure ", LogFileName);
								if (ICellCount[2].Text == "WOOD TRUSS") hdCounty.RoofShape = "USE BING";
								else hdCounty.RoofShape = ICellCount[2].Text;
								c.HighlightElement(ICellCount[0]);
								c.HighlightElement(ICellCount[1]);
							}
							else if (ICellCount[1].Text.Contains("Roof Cover"))
							{
								infoBox.Update(browser.SafehWnd(), "Getting Roof Cover ", LogFileName);
								hdCounty.RoofMaterial = GetRoofMaterial(ICellCount[2].Text.Trim());
								c.HighlightElement(ICellCount[0]);
								c.HighlightElement(ICellCount[1]);
							}
							else if (ICellCount[1].Text.Contains("Floor Type"))
							{
								infoBox.Update(browser.SafehWnd(), "Getting Floor Type", LogFileName);
								if (ICellCount[1].Text.Contains("1")) hdCounty.Flooring = ICellCount[2].Text;
								else hdCounty.Flooring += $"*{ICellCount[2].Text}";
								c.HighlightElement(ICellCount[0]);
								c.HighlightElement(ICellCount[1]);
							}
							else if (ICellCount[1].Text.Contains("Stories"))
							{
								infoBox.Update(browser.SafehWnd(), "Getting Stories", LogFileName);
								hdCounty.Stories = CF.GetNumbersOnly(ICellCount[2].Text.Split('.')[0]);
								c.HighlightElement(ICellCount[0]);
								c.HighlightElement(ICellCount[1]);
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				Logging.writeLog($"Error in DetailsTable Method: {e.Message} StackTrace: {e.StackTrace}", LogFileName);//debug
			}
		}

		/// <summary>
		/// Gets the Footage from the SubArea table
		/// </summary>
		/// <param name="t">SubArea Table</param>
		private void SubAreaTable(IWebElement t)
		{
			// Reads two-cell label/value rows for garages, porches and the under-air total with
			// the same garage and porch rules as GetSquareFeet, but has no balcony row and needs
			// the label "Total Area Under Air".
			try
			{
				if (browser is AutomateChrome c)
				{
					IList<IWebElement> IRowCount = t.FindElements(By.TagName("tr"));

					for (int r = 0; r < IRowCount.Count; r++)
					{
						ReadOnlyCollection<IWebElement> ICellCount = IRowCount[r].FindElements(By.TagName("td"));
						if (ICellCount.Count == 2)
						{
							if (ICellCount[0].Text.Contains("Garage") || ICellCount[0].Text.Contains("Carport"))
							{
								infoBox.Update(browser.SafehWnd(), "Getting Garage", LogFileName);
								string garageType;

								if (ICellCount[0].Text.Contains("Detached")) garageType = "Detached";
								else if (ICellCount[0].Text.Contains("Carport")) garageType = "Carport";
								else garageType = "Attached";

								hdCounty.GarageList.Add(new Garages(garageType, CF.GetNumbersOnly(ICellCount[1].Text), true));
								c.HighlightElement(ICellCount[0]);
								c.HighlightElement(ICellCount[1]);
							}
							else if (ICellCount[0].Text.Contains("Porch") || ICellCount[0].Text.Contains("Patio"))
							{
								infoBox.Update(browser.SafehWnd(), "Getting Open Porch", LogFileName);

								string type;

								if (ICellCount[0].Text.Contains("Screened")) type = "Porch - Screened";
								else if (ICellCount[0].Text.Contains("Enclosed")) type = "Porch - Enclosed - 100%";
								else if (ICellCount[0].Text.Contains("Patio")) type = "Patio - Open";
								else type = "Porch - Open";

								hdCounty.PorchDeckPatio.Add($"{type} , {CF.GetNumbersOnly(ICellCount[1].Text)}sf");
								c.HighlightElement(ICellCount[0]);
								c.HighlightElement(ICellCount[1]);
							}
							else if (ICellCount[0].Text.Contains("Total Area Under Air"))
							{
								infoBox.Update(browser.SafehWnd(), "Getting Total Square Footage", LogFileName);
								hdCounty.SquareFeet = CF.GetNumbersOnly(ICellCount[1].Text);
								c.HighlightElement(ICellCount[0]);
								c.HighlightElement(ICellCount[1]);
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				Logging.writeLog($"Error in SubAreaTable Method: {e.Message} StackTrace: {e.StackTrace}", LogFileName);//debug
			}
		}

		/// <summary>
		/// Gets the Sales from the Sales Table
		/// </summary>
		/// <param name="t">Sales Table</param>
		private void SalesTable(IWebElement t)
		{
			// Passes the column header labels "SALES DATE" and "PRICE" with the table; there is no
			// handler here, so an exception reaches PropertyPage's catch.
			if (browser is AutomateChrome c) Ta_Bills.SalesTable(c, browser, infoBox, hdCounty, t, "SALES DATE", "PRICE", LogFileName);
		}

		/// <summary>
		/// Gets the Parcel from the Parcel Table
		/// </summary>
		/// <param name="t">Parcel Table</param>
		private void ParcelTable(IWebElement t)
		{
			if (browser is AutomateChrome c)
			{
				infoBox.Update(browser.SafehWnd(), "Getting Property Details", LogFileName);
				IList<IWebElement> tr = t.FindElements(By.TagName("tr"));

				for (int i = 0; i < tr.Count; i++)
				{
					IList<IWebElement> tdRows = tr[i].FindElements(By.TagName("td"));
					// Rows with fewer than two cells cannot hold both a label and a value.
					if (tdRows.Count < 2) continue;

					// Labels are compared trimmed and exactly; any other row goes straight to the
					// next row without reaching the stop check below.
					switch (tdRows[0].Text.Trim())
					{
						case "PARCEL CONTROL NUMBER":
							infoBox.Update(browser.SafehWnd(), "Getting Parcel Number", LogFileName);
							hdCounty.ParcelNumber = tdRows[1].Text;
							c.HighlightElement(tdRows[0]);
							c.HighlightElement(tdRows[1]);
							break;
						case "SUBDIVISION":
							infoBox.Update(browser.SafehWnd(), "Getting Subdivision", LogFileName);
							hdCounty.Subdivision = tdRows[1].Text.Trim();
							c.HighlightElement(tdRows[0]);
							c.HighlightElement(tdRows[1]);
							break;
						default:
							continue;
					}
					// Reading stops once both fields hold text; values already in hdCounty count
					// toward this, e.g. with ParcelNumber already set the loop ends as soon as the
					// SUBDIVISION row is read.
					if (!string.IsNullOrEmpty(hdCounty.Subdivision) && !string.IsNullOrEmpty(hdCounty.ParcelNumber)) break;
				}
			}
		}

		/// <summary>
		/// Gets Extra features
		/// </summary>
		/// <param name="table">Results of building</param>
		private void GetPropertyExtraFeatures(IWebElement table)
		{
			// Only three-cell rows are read; a spa sets Jacuzzi once, and an in-ground pool is
			// stored only while Pool is still empty, so a pool found earlier is kept. The whole
			// row is highlighted rather than single cells.
			try
			{
				if (browser is AutomateChrome c)
				{
					ReadOnlyCollection<IWebElement> trs = table.FindElements(By.TagName("tr"));
					for (int i = 0; i < trs.Count; i++)
					{
						IList<IWebElement> tdRows = trs[i].FindElements(By.TagName("td"));
						if (tdRows.Count == 3)
						{
							if (tdRows[0].Text.StartsWith("Spa"))
							{
								if (!hdCounty.Jacuzzi)
								{
									infoBox.Update(browser.SafehWnd(), "Getting Spa", LogFileName);
									hdCounty.Jacuzzi = true;
									c.HighlightElement(trs[i]);
								}
							}
							else if (tdRows[0].Text.StartsWith("Pool - In-Ground"))
							{
								if (string.IsNullOrEmpty(hdCounty.Pool))
								{
									infoBox.Update(browser.SafehWnd(), "Getting In Ground Pool", LogFileName);
									hdCounty.Pool = tdRows[0].Text.Trim();
									c.HighlightElement(trs[i]);
								}
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				Logging.writeLog($"Error in GetPropertyExtraFeatures Method: {e.Message} StackTrace: {e.StackTrace}", LogFileName);//debug
			}
		}

		/// <summary>
		/// Nav to the Main Page
		/// </summary>
		private void HomePage()
		{
			if (browser is AutomateChrome c)
			{
				// Finds the link by its exact text "More Search Options"; FindElement throws if it
				// is absent, and this method has no handler.
				IWebElement MoreSearchOptions = c._driver.FindElement(By.LinkText("More Search Options"));
				MoreSearchOptions.Click();
			}
			CF.WaitUsingTicks(2);
		}
		#endregion

		#region Result Page
		/// <summary>
		/// Performs Action on the results screen
		/// </summary>
		private void ResultPage()
		{
			// Scans the grid page by page for a row whose key column equals searchTerm, opens it
			// and returns; with no match, an exception or a browser that is not AutomateChrome it
			// falls to the manual prompt at the end, while a no-results page ends the property
			// instead.
			if (browser is AutomateChrome c)
			{
				if (browser.TableByIdExists("searchGrid"))
				{

					try
					{
						int currentPage = 1;
						// The Next button is looked up before the loop; if none exists FindElement
						// throws, the catch reports it, and the manual prompt below still runs.
						IWebElement nextBtn = c._driver.FindElement(By.ClassName("next"));

						do
						{
							// The grid is looked up again on each pass so the rows read belong to
							// the page shown after the last Next click.
							IWebElement table = c._driver.FindElement(By.Id("searchGrid"));
							IList<IWebElement> rows = table.FindElements(By.TagName("tr"));
							//if there is a parcel ID, check the parcel ID, otherwise check the address.
							int tdIndex = string.IsNullOrEmpty(hdCounty.ParcelNumber) ? 2 : 4;
							// Row 0 is the header, so more than two rows means at least two
							// results.
							if (rows.Count > 2) infoBox.Update(browser.SafehWnd(), $"More than 1 result was found. Attempting to Match the Address...Stand By", LogFileName);
							for (int r = 1; r < rows.Count; r++)
							{
								IList<IWebElement> cells = rows[r].FindElements(By.TagName("td"));
								// Only ten-cell rows are compared: cell 2 against the address form
								// of searchTerm, cell 4 against the parcel form, and cell 3
								// against the city.
								if (cells.Count != 10) continue;

								if (cells[tdIndex].Text.ToUpper().Trim() == searchTerm)
								{
									// The site may show abbreviated city names ("GDNS", "BCH").
									// FormatCity expands both the site text and the user's city so
									// the two spellings can compare equal.
									if (tdIndex == 2 && FormatCity(cells[3].Text) == FormatCity(hdCounty.City))
									{
										infoBox.Update(browser.SafehWnd(), "Found a Match and Clicked on the Link to Open the Details...", LogFileName);
										wp = true;
									}
									else if (tdIndex == 4)
									{
										infoBox.Update(browser.SafehWnd(), "Found a Match and Clicked on the Link to Open the Details...", LogFileName);
										wp = true;
									}
								}
								if (wp)
								{
									c.HighlightElement(rows[r]);
									rows[r].Click();
									CF.WaitUsingTicks(1);
									return;
								}
							}

							// A missing or empty aria-disabled attribute is taken to mean another
							// page exists; otherwise the loop ends and the manual prompt below
							// takes over.
							if (string.IsNullOrEmpty(nextBtn.GetAttribute("aria-disabled")))
							{
								infoBox.Update(browser.SafehWnd(), $"Clicking Next button... Current Page: {currentPage}", LogFileName);
								c.HighlightElement(nextBtn);
								c.ClickElement(nextBtn);
								currentPage++;
							}
							else break;
							// Found again after each click so the attribute is read from the
							// button on the new page.
							nextBtn = c._driver.FindElement(By.ClassName("next"));
						} while (true);
					}
					catch
					{
						infoBox.Update(browser.SafehWnd(), "An error occurred finding a match, please choose parcel manually", LogFileName, true);
					}
				}
				else if (browser.ElementByTextExists("No Results matched", "UseRegEx"))
				{
					// Sets Finished and returns before the manual prompt, so no wait follows.
					MessageBox.Show("Address not found. Verify Address and try again or use Zillow to get Parcel ID.", "Address Not Found", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					hdCounty.Finished = true;
					wp = false;
					return;
				}
			}

			// Reached with no match, after an exception, or for a browser that is not
			// AutomateChrome; the loop below then waits until the searchGrid table is gone, e.g.
			// after the user opens a parcel.
			infoBox.Update(browser.SafehWnd(), "Exact Property Match Not Found. Please choose parcel to continue...", LogFileName, true);
			while (browser.TableByIdExists("searchGrid", LogFileName)) CF.WaitUsingTicks(1);
		}

		/// <summary>
		/// formats the cities
		/// </summary>
		/// <param name="submitted"></param>
		/// <returns></returns>
		private string FormatCity(string submitted)
		{
			// Upper-cases and expands both abbreviations anywhere in the text, e.g. "Palm Bch
			// Gdns" becomes "PALM BEACH GARDENS".
			submitted = submitted.Trim().ToUpper();
			if (submitted.Contains("GDNS")) submitted = submitted.Replace("GDNS", "GARDENS");
			if (submitted.Contains("BCH")) submitted = submitted.Replace("BCH", "BEACH");

			return submitted;
		}

		#endregion

		#region SearchPage
		/// <summary>
		/// search page
		/// </summary>
		private void SearchPage()
		{
			// A parcel number takes priority over the address; its hyphens are removed, so "12-34"
			// is typed as "1234".
			if (string.IsNullOrWhiteSpace(hdCounty.ParcelNumber))
			{
				// Address and cleaned unit are joined by a space; with no unit the trailing space
				// is trimmed on the next line.
				searchTerm = $"{hdCounty.Address.Trim().ToUpper()} {CheckForCommonUnitWords(hdCounty.Address2.Trim())}";
				searchTerm = searchTerm.Trim();
			}
			else searchTerm = hdCounty.ParcelNumber.Replace("-", "").Trim();

			infoBox.Update(browser.SafehWnd(), "Searching for Property...", LogFileName);

			// Returns early when the helper reports "NoPage", so the search button is not clicked.
			if (browser.TextBoxByIdSetValue("realsrchVal", searchTerm) == "NoPage") return;
			infoBox.Update(browser.SafehWnd(), "Clicked Search Button...", LogFileName);
			if (browser.ButtonByIdClick("btnReal") == "NoPage") return;
		}
		#endregion

		#region Set Fields
		/// <summary>
		/// Sets the Structure Type
		/// </summary>
		private void SetStructureType()
		{
			if (!string.IsNullOrEmpty(hdCounty.StructureType))
			{
				// The use code has already been reduced to capital letters and spaces, so this check and the
				// cases below only match values that survived that filtering.
				if (hdCounty.StructureType.Contains("EXCEPT SFR")) hdCounty.StructureType = "SFR";
				// Trim removes the leading space the use-code filter leaves, e.g. " SINGLE FAMILY"
				// becomes "SINGLE FAMILY" and matches its case below.
				hdCounty.StructureType = hdCounty.StructureType?.Trim();
				// Unlisted values and the multi-family cases keep their text and leave Families
				// and UnitsInBuilding untouched.
				switch (hdCounty.StructureType)
				{
					case "SGI PILING":
						hdCounty.StructureType = "Single Family";
						hdCounty.Families = "1";
						hdCounty.UnitsInBuilding = "1";
						hdCounty.FoundationType = "Piers (elevated)";
						break;
					case "Single Family / 0100":
					case "SINGLE FAM":
					case "SFR EXCEPT":
					case "SFR":
					case "SINGLE FAMILY":
					case "SINGLE FAM (000100)":
					case "000100":
					case "000900":
					case "SINGLE":
					case "ZERO LOT":
					case "0100 - SINGLE FAMILY":
					case "0100—SINGLE FAMILY":
						hdCounty.StructureType = "Single Family";
						hdCounty.Families = "1";
						hdCounty.UnitsInBuilding = "1";
						break;
					case "MOBILE HME":
						hdCounty.StructureType = "Mobile Home";
						hdCounty.Families = "1";
						hdCounty.UnitsInBuilding = "1";
						break;
					case "MULTI FAM":
					case "MULTI-FAMI (000800)":
						break;
					case "XXXXXX":
						hdCounty.StructureType = "Duplex";
						hdCounty.UnitsInBuilding = "2";
						hdCounty.Families = "2";
						break;
					case "CONDOMINIA (000400)":
					case "CONDO HGH":
					case "CONDO":
					case "0400—CONDOMINIUM":
						hdCounty.StructureType = "Condo";
						break;
					case "TOWNHOUSE":
						hdCounty.StructureType = "Townhouse (End Unit)";
						hdCounty.UnitsInBuilding = "1";
						hdCounty.Families = "1";
						break;
					case "MOBILE":
						hdCounty.StructureType = "Mobile Home";
						hdCounty.UnitsInBuilding = "1";
						hdCounty.Families = "1";
						break;
				}
			}
		}

		/// <summary>
		/// Sets the Purchase date
		/// </summary>
		private void SetPurchaseDate()
		{
			// Only values containing a hyphen are rewritten: the part before the first hyphen goes
			// through GetCalendarMonth and the trimmed second part is appended, e.g. "FEB-2015"
			// becomes "02/01/2015"; parts after a second hyphen are dropped.
			if (!string.IsNullOrEmpty(hdCounty.PurchaseDate) && hdCounty.PurchaseDate.Contains("-"))
			{
				string[] row = hdCounty.PurchaseDate.Split('-');
				string newDate = GetCalendarMonth(row[0]);
				hdCounty.PurchaseDate = $"{newDate}{row[1].Trim()}";
			}
		}
		/// <summary>
		/// Filters Other unit words
		/// </summary>
		/// <param name="submitted"></param>
		/// <returns></returns>
		private string CheckForCommonUnitWords(string submitted)
		{
			// Each token is removed wherever it appears, in list order, and the remainder is
			// trimmed after each removal, e.g. "Apt #4" becomes "APT #4", then "#4", then "4".
			List<string> uniqueWords = new List<string>() { "UNIT", "APT", "SUITE", "#", ".", "FL", "STE", "RM", "DEPT", "BLDG" };
			string cleanWord = submitted.ToUpper();
			for (int i = 0; i < uniqueWords.Count; i++)
			{
				if (cleanWord.Contains(uniqueWords[i]))
				{
					cleanWord = cleanWord.Replace(uniqueWords[i], "").Trim();
				}
			}
			return cleanWord;
		}

		/// <summary>
		/// Gets and Validates the RoofMaterial from pav
		/// </summary>
		/// <param name="material">Roof Material</param>
		/// <returns></returns>
		private string GetRoofMaterial(string material)
		{
			// Matching is exact and case-sensitive after trimming, e.g. "CONC. TILE" gives
			// "Tile-Concrete"; unlisted text is returned trimmed.
			material = material.Trim();
			switch (material)
			{
				case "Asphalt/Comp. Shingle":
				case "ASPHALT/COMPOSITION":
					return "Composite Shingle";
				case "ASPH/COMP. SHG.":
				case "COMP SHINGLE":
					return "Composite Shingle";
				case "CONC. TILE":
				case "CONCRETE TILE":
					return "Tile-Concrete";
				case "MODULAR MTL.":
					return "Metal";
				case "BUILT-UP T/G":
					return "Tar and Gravel";
				case "ROLLED COMPOSITION":
					return "Rolled Roofing";
				default:
					return material;
			}
		}

		/// <summary>
		/// Sets the construction
		/// </summary>
		private void SetConstruction()
		{
			// Matches the whole Construction text, including the "*"-joined forms
			// GetBuildingDetails builds, e.g. "WSF: WOOD SIDING*MSY: CB STUCCO" becomes a 50/50
			// masonry-frame mix; null or unlisted values leave Construction and ConstructionType
			// unchanged.
			switch (hdCounty.Construction)
			{
				case "CB STUCCO":
				case "CB STUCCO*TILE/WD STU.":
				case "MSY: CB STUCCO":
				case "MSY: CB STUCCO*NONE":
					hdCounty.ConstructionType = "Masonry";
					hdCounty.Construction = "Concrete Block - Stucco";
					break;
				case "COMMON BR":
					hdCounty.ConstructionType = "Masonry";
					hdCounty.Construction = "Solid Brick";
					break;
				case "CEMENT BR":
				case "PRECAST PNL/REIN. CONC":
					hdCounty.ConstructionType = "Masonry";
					hdCounty.Construction = "Concrete Block";
					break;
				case "VINYL SIDING":
					hdCounty.ConstructionType = "Frame";
					hdCounty.Construction = "Vinyl Siding";
					break;
				case "WOOD SIDING":
				case "WSF: WOOD SIDING":
					hdCounty.ConstructionType = "Frame";
					hdCounty.Construction = "Wood Siding";
					break;
				case "WOOD FRM STUCCO / HOLLOW TILE":
				case "WSF: STUCCO*NONE":
				case "WSF: STUCCO":
					hdCounty.ConstructionType = "Frame";
					hdCounty.Construction = "Frame - Stucco";
					break;
				case "WSF: WOOD SIDING*MSY: CB STUCCO":
					hdCounty.ConstructionType = "Mixed Masonry-Frame";
					hdCounty.Construction = "Masonry 50% - Frame 50%";
					hdCounty.FrameConstruction = "Wood Siding";
					hdCounty.MasonryConstruction = "Concrete Block - Stucco";
					break;
				case "WSF: VINYL/STL/ALUM":
					hdCounty.ConstructionType = "Frame";
					hdCounty.Construction = "Vinyl Siding";
					break;
			}
		}

		/// <summary>
		/// Sets the flooring
		/// </summary>
		private void SetFlooring()
		{
			List<string> flooring = new List<string>();

			if (!string.IsNullOrEmpty(hdCounty.Flooring))
			{
				// Replacing "N/A" with null removes it and empty pieces are skipped, e.g.
				// "CARPETING*N/A" leaves the single entry "CARPETING".
				string[] floors = hdCounty.Flooring.Replace("N/A", null).Split('*');
				foreach (string s in floors)
				{
					if (!string.IsNullOrEmpty(s))
					{
						flooring.Add(s);
					}
				}

				// With no usable entries nothing is set, which also keeps the division below from
				// dividing by zero.
				if (flooring.Count == 0) return;

				// Integer division gives each entry an equal share: two entries get 50 each, four
				// get 25 each.
				string defaultValue = (100 / flooring.Count).ToString();
				// Three entries would each get 33 and total 99, so the first one gets one extra,
				// giving 34, 33 and 33.
				bool hasThree = flooring.Count == 3;

				for (int i = 0; i < flooring.Count; i++)
				{
					string floor = flooring[i];
					if (hasThree) defaultValue = (CF.ConvertStringToInteger(defaultValue) + 1).ToString();//puts the extra percentage on first value.
					// Unlisted floor names get no share, and a type listed twice keeps the last
					// share written.
					switch (floor.Trim())
					{
						case "CARPETING":
							hdCounty.Carpet = defaultValue;
							break;
						case "CERAMIC/QUARRY TILE":
						case "CERAM/QARY TILE":
							hdCounty.Tile = defaultValue;
							break;
						case "HARDWD/PARQUET":
						case "FINE OR SOFT WOOD":
							hdCounty.Hardwood = defaultValue;
							break;
						case "MARBLE":
							hdCounty.Marble = defaultValue;
							break;
						case "TERRAZZO MONO":
							hdCounty.Terrazzo = defaultValue;
							break;
					}

					if (hasThree)
					{
						defaultValue = (CF.ConvertStringToInteger(defaultValue) - 1).ToString();//restores the default value for the others.
						hasThree = false;
					}
				}
			}
		}

		/// <summary>
		/// Changes Month string value to number
		/// </summary>
		/// <param name="month">Month as a string (EX. FEB)</param>
		/// <returns>Returns month and first day as "MM/01/", or the input if not a known month</returns>
		private static string GetCalendarMonth(string month)
		{
			// Only exact upper-case three-letter names match, e.g. "FEB" gives "02/01/", which
			// SetPurchaseDate puts before the part after the hyphen; anything else comes back
			// unchanged.
			switch (month)
			{
				case "JAN":
					return "01/01/";
				case "FEB":
					return "02/01/";
				case "MAR":
					return "03/01/";
				case "APR":
					return "04/01/";
				case "MAY":
					return "05/01/";
				case "JUN":
					return "06/01/";
				case "JUL":
					return "07/01/";
				case "AUG":
					return "08/01/";
				case "SEP":
					return "09/01/";
				case "OCT":
					return "10/01/";
				case "NOV":
					return "11/01/";
				case "DEC":
					return "12/01/";
				default:
					return month;
			}
		}
		#endregion
	}
}
