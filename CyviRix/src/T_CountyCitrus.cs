/*
 * Scrapes one property record from the Citrus County appraiser website and maps the raw county
 * wording onto the program's own property values. NavigatePropertyAppraiser drives the flow: it
 * opens the address search and accepts the terms page if one is shown, then fills and submits the
 * search form. If a parcel page is reached, it walks every table on that page. ParcelDetails
 * dispatches each table to a parser by its id or first-row text, and the parsers write raw cell
 * text into hdCounty while highlighting the cells they read. CountySpecificTranslator then
 * rewrites those raw strings, such as "0100 - SINGLE FAMILY", into the normalized values.
 */
using System;
using System.Collections.ObjectModel;
using OpenQA.Selenium;
using CyviRix.Automation;

namespace CyviRix
{
	public sealed class T_CountyCitrus : WebSiteCountyPropertyAppraiser
	{
		/// <summary>
		/// Adds nothing to the base constructor; client, property record and browser choice are all
		/// passed straight through.
		/// </summary>
		public T_CountyCitrus(Client C, HomeDetails HDCounty, BrowserType BrowserType = BrowserType.Chrome) : base(C, HDCounty, BrowserType)
		{
		}

		public override string CountyName => "Citrus";

		/// <summary>
		/// Returns the appraiser's common search page opened in address mode, so the street number
		/// box is expected once any terms page has been accepted.
		/// </summary>
		protected override string GetCreateSiteURL()
		{
			return "https://www.citruspa.org/_web/search/commonsearch.aspx?mode=address";
		}

		public override void NavigatePropertyAppraiser()
		{
			// wp is cleared before every run so that a match left over from an earlier run cannot
			// send ParcelDetails onto a page that the new search did not reach.
			wp = false;
			AddressSearchClick();
			FindHome();
			// Only FindHome sets wp to true, either after a single direct hit (a PARCEL element is
			// present) or after the user has been given time to pick from several matches.
			if (wp)
			{
				ParcelDetails();
			}

		}

		public override void DisplayInformationalMessage()
		{
		}

		/// <summary>
		/// Rewrites raw appraiser text in place and always returns true. Any value that matches
		/// none of the listed cases is left exactly as scraped. A switch on a null string simply
		/// matches no case, so only the Contains calls need the null and empty guards seen here.
		/// </summary>
		protected override bool CountySpecificTranslator()
		{
			if (!string.IsNullOrEmpty(hdCounty.StructureType))
			{
				switch (hdCounty.StructureType)
				{
					// Families and UnitsInBuilding are set only for the two recognised
					// property-class codes; other codes leave them untouched.
					case "0100 - SINGLE FAMILY":
						hdCounty.StructureType = "Single Family";
						hdCounty.Families = "1";
						hdCounty.UnitsInBuilding = "1";
						break;
					case "0200 - MOBILE HOME":
						hdCounty.StructureType = "Mobile Home";
						hdCounty.Families = "1";
						hdCounty.UnitsInBuilding = "1";
						break;
				}
			}
			// Raw HVAC text comes from the Residential table. For example, "109 - HEAT PUMP"
			// becomes "Yes" and "101 - NONE" becomes "No".
			switch (hdCounty.CentralHeatAndAir)
			{
				case "109 - HEAT PUMP":
				case "106 - FORCED AIR DUCTED":
					hdCounty.CentralHeatAndAir = "Yes";
					break;
				case "001 - NONE":
				case "101 - NONE":
					hdCounty.CentralHeatAndAir = "No";
					break;
			}
			// A "Basement" value written by GetAdditionsToBaseArea matches no case here and
			// therefore survives translation.
			switch (hdCounty.FoundationType)
			{
				case "2 - CONCRETE BLOCK/STEM":
				case "3 - CONT. FOOTING-AVG.":
				case "Footing - Continuous/Strip":
					hdCounty.FoundationType = "Slab";
					break;
				case "1 - WD CONCR PIERS":
				case "4 - PILINGS":
					hdCounty.FoundationType = "Piers (elevated)";
					break;
			}
			switch (hdCounty.RoofMaterial)
			{
				case "03 - ASPHALT SHINGLE":
					hdCounty.RoofMaterial = "Composite Shingle";
					break;
				// Both the short "CONC. TILE" form and the coded "06 - CONCRETE TILE" form map to
				// the same tile value.
				case "CONC. TILE":
				case "06 - CONCRETE TILE":
					hdCounty.RoofMaterial = "Tile-Concrete";
					break;
				case "02 - METAL":
				case "08 - CUSTOM METAL":
					hdCounty.RoofMaterial = "Metal";
					break;
				case "09 - CUSTOM FIBERGLASS":
					hdCounty.RoofMaterial = "Other";
					break;
			}
			switch (hdCounty.RoofShape)
			{
				case "01 - GABLE":
					hdCounty.RoofShape = "Gable";
					break;
				case "02 - HIP":
					hdCounty.RoofShape = "Hip";
					break;
			}
			// The tests are substring checks on the raw wall text and run in order. "CONCRETE
			// BLOCK/STUCCO" gives Masonry with "Concrete Block - Stucco", and "CONCRETE BLOCK"
			// alone gives plain "Concrete Block". "VINYL SIDING" gives Frame with "Vinyl Siding".
			// Text with none of these words keeps its raw value.
			if (hdCounty.ConstructionType != null)
			{
				if (hdCounty.ConstructionType.Contains("CONCRETE") && hdCounty.ConstructionType.Contains("STUCCO"))
				{
					hdCounty.ConstructionType = "Masonry";
					hdCounty.Construction = "Concrete Block - Stucco";
				}
				else if (hdCounty.ConstructionType.Contains("CONCRETE") && !hdCounty.ConstructionType.Contains("STUCCO"))
				{
					hdCounty.ConstructionType = "Masonry";
					hdCounty.Construction = "Concrete Block";
				}
				else if (hdCounty.ConstructionType.Contains("SIDING"))
				{
					// This line must run before ConstructionType is overwritten on the next line.
					// Otherwise the ALUMINUM, METAL and VINYL checks would test the word "Frame"
					// and every siding would fall through to "Wood Siding".
					if (hdCounty.ConstructionType.Contains("ALUMINUM") || hdCounty.ConstructionType.Contains("METAL")) hdCounty.Construction = "Aluminum Siding"; else if (hdCounty.ConstructionType.Contains("VINYL")) hdCounty.Construction = "Vinyl Siding"; else hdCounty.Construction = "Wood Siding";
					hdCounty.ConstructionType = "Frame";
				}
			}
			// Garage holds the raw description from the Additions to Base Area table. DETACHED is
			// tested first, then the substring "CAR" (which matches CARPORT). Anything else, such
			// as a plain GARAGE line, counts as Attached.
			if (!string.IsNullOrEmpty(hdCounty.Garage))
			{
				if (hdCounty.Garage.Contains("DETACHED"))
				{
					hdCounty.GarageType1 = "Detached";
				}
				else if (hdCounty.Garage.Contains("CAR"))
				{
					hdCounty.GarageType1 = "Carport";
				}
				else
				{
					hdCounty.GarageType1 = "Attached";
				}
			}
			if (!string.IsNullOrEmpty(hdCounty.OpenPorch))
			{
				// Several areas can arrive in one string separated by '*'. For example, "120*80"
				// adds "Porch - Open , 120sf" and "Porch - Open , 80sf". Only the whole string is
				// trimmed, so each piece keeps any spaces it had, and empty pieces from leading or
				// trailing '*' are skipped.
				if (hdCounty.OpenPorch.Contains("*"))
				{
					string[] porchArray = hdCounty.OpenPorch.Trim().Split('*');
					foreach (string p in porchArray)
					{
						if (!string.IsNullOrEmpty(p) && p != "")
						{
							hdCounty.PorchDeckPatio.Add("Porch - Open , " + p + "sf");
						}
					}
				}
				else
				{
					// With no separator, the whole raw value becomes a single entry, untrimmed.
					string porch = hdCounty.OpenPorch;
					hdCounty.PorchDeckPatio.Add("Porch - Open , " + porch.ToString() + "sf");
				}
			}
			// Screened porch, enclosed porch and patio strings follow the same split-or-single
			// pattern as open porches, each with its own label prefix.
			if (!string.IsNullOrEmpty(hdCounty.ScreenedPorch))
			{
				if (hdCounty.ScreenedPorch.Contains("*"))
				{
					string[] porchArray = hdCounty.ScreenedPorch.Trim().Split('*');
					foreach (string p in porchArray)
					{
						if (!string.IsNullOrEmpty(p) && p != "")
						{
							hdCounty.PorchDeckPatio.Add("Porch - Screened , " + p + "sf");
						}
					}
				}
				else
				{
					string porch = hdCounty.ScreenedPorch;
					hdCounty.PorchDeckPatio.Add("Porch - Screened , " + porch.ToString() + "sf");
				}
			}
			if (!string.IsNullOrEmpty(hdCounty.EnclosedPorch))
			{
				if (hdCounty.EnclosedPorch.Contains("*"))
				{
					string[] porchArray = hdCounty.EnclosedPorch.Trim().Split('*');
					foreach (string p in porchArray)
					{
						if (!string.IsNullOrEmpty(p) && p != "")
						{
							hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 100% , " + p + "sf");
						}
					}
				}
				else
				{
					string porch = hdCounty.EnclosedPorch;
					hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 100% , " + porch.ToString() + "sf");
				}
			}
			if (!string.IsNullOrEmpty(hdCounty.Patios))
			{
				if (hdCounty.Patios.Contains("*"))
				{
					string[] porchArray = hdCounty.Patios.Trim().Split('*');
					foreach (string p in porchArray)
					{
						if (!string.IsNullOrEmpty(p) && p != "")
						{
							hdCounty.PorchDeckPatio.Add("Patio - Open , " + p + "sf");
						}
					}
				}
				else
				{
					string porch = hdCounty.Patios;
					hdCounty.PorchDeckPatio.Add("Patio - Open , " + porch.ToString() + "sf");
				}
			}
			// Deck entries are written with a space before "sf", for example "Deck - Wood , 200
			// sf". The deck rows added by the table parsers have no such space.
			if (!string.IsNullOrEmpty(hdCounty.Deck))
			{
				if (hdCounty.Deck.Contains("*"))
				{
					string[] porchArray = hdCounty.Deck.Trim().Split('*');
					foreach (string p in porchArray)
					{
						if (!string.IsNullOrEmpty(p) && p != "")
						{
							hdCounty.PorchDeckPatio.Add("Deck - Wood , " + p + " sf");
						}
					}
				}
				else
				{
					string porch = hdCounty.Deck;
					hdCounty.PorchDeckPatio.Add("Deck - Wood , " + porch.ToString() + " sf");
				}
			}
			return true;
		}

		private void AddressSearchClick()
		{
			try
			{
				// The link is clicked only when the street number box is not already on the page.
				// This skips the click when the search form is already open.
				if (browser.LinkByTextExists("Address Search", Array.Empty<string>()) && !browser.TextBoxByIdExists("inpNumber", Array.Empty<string>()))
				{
					infoBox.Update(browser.SafehWnd(), "Clicked Address Search", LogFileName);
					browser.LinkByTextClick("Address Search", "Highlight");
					// After the click, the loop polls until either the terms button or the street
					// number box appears, or until the elapsed-time check reaches 35.0. The next
					// step then handles whichever one showed up.
					DateTime StartTime = DateTime.Now;
					while (!browser.ButtonByIdExists("btAgree", Array.Empty<string>()) && !browser.TextBoxByIdExists("inpNumber", Array.Empty<string>()) && CF.ElapsedTime(StartTime) < 35.0) CF.WaitUsingTicks(1);
				}
				// The terms button is checked even when no link was clicked, so a terms page shown
				// on first load is accepted too.
				if (browser.ButtonByIdExists("btAgree", Array.Empty<string>()))
				{
					infoBox.Update(browser.SafehWnd(), "Clicked Agree", LogFileName);
					browser.ButtonByIdClick("btAgree", LogFileName);
					CF.WaitUsingTicks(1);
				}
			}
			catch (Exception e)
			{
				// Errors are only logged. Navigation continues into FindHome, which does nothing
				// if the street number box never appeared.
				Logging.writeLog("Error in AddressSearchClick Method: " + e.Message + " StackTrace: " + e.StackTrace, LogFileName);
			}
		}

		/// <summary>
		/// Reads the Permit Summary table. Column 0 holds the permit number and column 2 the
		/// description, and rows with an empty column 1 are ignored. Row 0 is skipped as the
		/// header. Nothing is read unless the browser is Chrome-driven.
		/// </summary>
		private void GetPermits(IWebElement t)
		{
			try
			{
				infoBox.Update(browser.SafehWnd(), "Checking For Permits", LogFileName);
				ReadOnlyCollection<IWebElement> tr = t.FindElements(By.TagName("tr"));

				for (int n = 1; n < tr.Count; n++)
				{

					ReadOnlyCollection<IWebElement> td = tr[n].FindElements(By.TagName("td"));
					string permitNumber = td[0].Text.Trim();
					if (!string.IsNullOrEmpty(td[1].Text))
					{
						if (browser is AutomateChrome)
						{
							AutomateChrome ca = (AutomateChrome)browser;

							if (td[2].Text.Contains("ROOF"))
							{
								// The third '/'-separated part of the permit number is taken as
								// the roof year. For example, a number "x/y/2015" gives "2015".
								// Numbers with fewer than three parts are ignored.
								String[] permitNumberSplit = permitNumber.Split('/');
								if (permitNumberSplit.Length >= 3)
								{
									infoBox.Update(browser.SafehWnd(), "Getting Permit Information For Roof Update", LogFileName);
									if (string.IsNullOrEmpty(hdCounty.UpdateRoofYear))
									{
										hdCounty.UpdateRoofYear = permitNumberSplit[2];
									}
									else
									{
										// When a second roof permit appears, the larger year wins.
										// With "2015" stored and a new "2019", the value becomes
										// "2019". If the order is reversed, "2019" is kept.
										infoBox.Update(browser.SafehWnd(), "Found 2nd Roof Permit, comparing the two to get more recent permit", LogFileName);
										int oldYear = Convert.ToInt16(hdCounty.UpdateRoofYear);
										int newYear = Convert.ToInt16(permitNumberSplit[2]);
										if (oldYear > newYear) hdCounty.UpdateRoofYear = oldYear.ToString(); else hdCounty.UpdateRoofYear = newYear.ToString();
									}

									ca.HighlightElement(td[0]);
									ca.HighlightElement(td[2]);
								}
							}
							else if (td[2].Text.Contains("POOL ENCLOSURE"))
							{
								// A pool enclosure permit only sets the screened-enclosure flag.
								// The plain pool branch below writes a fixed inground size label
								// rather than any size taken from the permit.
								hdCounty.PoolScreenedEnclosure = true;
								infoBox.Update(browser.SafehWnd(), "Getting Pool Enclosure Details", LogFileName);
								ca.HighlightElement(td[2]);

							}
							else if (td[2].Text.Contains("POOL") && !td[1].Text.Contains("ENCLOSURE"))
							{
								hdCounty.Pool = "Inground - 300 - 600 sq. ft.";
								infoBox.Update(browser.SafehWnd(), "Getting Pool Information", LogFileName);
								ca.HighlightElement(td[2]);

							}
						}

					}
				}
			}

			catch (Exception e)
			{
				Logging.writeLog("Error in GetPermits Method: " + e.Message + " StackTrace: " + e.StackTrace, LogFileName);
			}
		}

		/// <summary>
		/// Walks every table on the parcel page in document order and hands each one to its parser.
		/// Id matches are tested before the first-row text matches, so a table with a known id
		/// never reaches them. Because one try surrounds the whole loop, an exception here (for
		/// example, tr[0] on a table with no rows) stops the scan of all later tables.
		/// </summary>
		private void ParcelDetails()
		{
			try
			{
				// Only the Chrome automation exposes the raw driver used to list tables, so other
				// browser types collect nothing from the parcel page.
				if (browser is AutomateChrome)
				{
					AutomateChrome ca = (AutomateChrome)browser;

					ReadOnlyCollection<IWebElement> tables = ca._driver.FindElements(By.TagName("table"));

					for (int t = 0; t < tables.Count; t++)
					{
						IWebElement table = tables[t];
						ReadOnlyCollection<IWebElement> tr = table.FindElements(By.TagName("tr"));
						// The summary table is recognised by an exact id string.
						// GetSummaryInformation and GetSubdivision both write Subdivision, so
						// whichever matching table comes later in the page wins.
						if (tables[t].GetAttribute("id") == "Citrus County Property Appraiser, Pat Q. Example")
							GetSummaryInformation(table);
						else if (tables[t].GetAttribute("id") == "Permit Summary")
							GetPermits(table);
						else if (tables[t].GetAttribute("id") == "Residential")
							GetResidentialInformation(table);
						else if (tables[t].GetAttribute("id") == "Sales")
							GetSales(table);
						else if (tr[0].Text.Contains("Parcel ID:"))
							GetParcelNumber(table);
						else if (tr[0].Text.StartsWith("PC Code"))
							GetSubdivision(table);
						else if (tables[t].GetAttribute("id") == "Additions to Base Area")
							GetAdditionsToBaseArea(table);
						else if (tables[t].GetAttribute("id") == "Miscellaneous Improvements")
							GetMiscellaneousImprovements(table);
					}
				}

			}
			catch (Exception e)
			{
				Logging.writeLog("Error in ParcelDetails Method: " + e.Message + " StackTrace: " + e.StackTrace, LogFileName);
			}
		}

		/// <summary>
		/// Reads the Miscellaneous Improvements table, where column 2 is the description and column
		/// 7 the area. Rows need more than seven cells and both texts non-empty. Each match adds a
		/// garage or porch-type entry, and matching rows accumulate rather than replace earlier
		/// ones.
		/// </summary>
		private void GetMiscellaneousImprovements(IWebElement t)
		{
			try
			{
				ReadOnlyCollection<IWebElement> tr = t.FindElements(By.TagName("tr"));

				for (int n = 1; n < tr.Count; n++)
				{

					ReadOnlyCollection<IWebElement> td = tr[n].FindElements(By.TagName("td"));
					if (td.Count > 7)
					{
						if (!string.IsNullOrEmpty(td[7].Text) && !string.IsNullOrEmpty(td[2].Text))
						{
							if (browser is AutomateChrome)
							{
								AutomateChrome ca = (AutomateChrome)browser;
								// "GARAGE DETACHED" must be tested before the plain "GARAGE"
								// branch, because that branch would also match it and record the
								// garage as Attached.
								if (td[2].Text.Contains("GARAGE DETACHED"))
								{
									infoBox.Update(browser.SafehWnd(), "Getting Detached Garage Information", LogFileName);
									// GarageSqFt holds only the last garage or carport row seen,
									// while GarageList keeps one entry per row.
									hdCounty.GarageSqFt = td[7].Text;
									hdCounty.GarageList.Add(new Garages("Detached", CF.GetNumbersOnly(td[7].Text), true));
									ca.HighlightElement(td[2]);
									ca.HighlightElement(td[7]);
								}
								else if (td[2].Text.Contains("GARAGE"))
								{
									infoBox.Update(browser.SafehWnd(), "Getting Attached Garage Information", LogFileName);
									hdCounty.GarageSqFt = td[7].Text;
									hdCounty.GarageList.Add(new Garages("Attached", CF.GetNumbersOnly(td[7].Text), true));
									ca.HighlightElement(td[2]);
									ca.HighlightElement(td[7]);
								}
								else if (td[2].Text.Contains("CARPORT"))
								{
									infoBox.Update(browser.SafehWnd(), "Getting Carport Information", LogFileName);
									hdCounty.GarageList.Add(new Garages("Carport", CF.GetNumbersOnly(td[7].Text), true));
									hdCounty.GarageSqFt = td[7].Text;
									ca.HighlightElement(td[2]);
									ca.HighlightElement(td[7]);
								}
								else if (td[2].Text.Contains("ENCLOSED PORCH"))
								{
									infoBox.Update(browser.SafehWnd(), "Getting Enclosed Porch Information", LogFileName);
									hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 100% , " + CF.GetNumbersOnly(td[7].Text.ToString()) + "sf");
									ca.HighlightElement(td[2]);
									ca.HighlightElement(td[7]);
								}
								else if (td[2].Text.Contains("OPEN PORCH"))
								{
									infoBox.Update(browser.SafehWnd(), "Getting Opened Porch Information", LogFileName);
									hdCounty.PorchDeckPatio.Add("Porch - Open , " + CF.GetNumbersOnly(td[7].Text.ToString()) + "sf");
									ca.HighlightElement(td[2]);
									ca.HighlightElement(td[7]);
								}
								else if (td[2].Text.Contains("SCR PORCH") || td[2].Text.Contains("SCRN PRCH"))
								{
									infoBox.Update(browser.SafehWnd(), "Getting Screened Porch Information", LogFileName);
									hdCounty.PorchDeckPatio.Add("Porch - Screened , " + CF.GetNumbersOnly(td[7].Text.ToString().Trim()) + "sf");
									ca.HighlightElement(td[2]);
									ca.HighlightElement(td[7]);
								}
								else if (td[2].Text.Contains("DECKING-WOOD") || td[2].Text.Contains("DECKING WOOD"))
								{
									infoBox.Update(browser.SafehWnd(), "Getting Deck Information", LogFileName);
									hdCounty.PorchDeckPatio.Add("Deck - Wood , " + CF.GetNumbersOnly(td[7].Text.Trim()) + "sf");
									ca.HighlightElement(td[2]);
									ca.HighlightElement(td[7]);
								}
							}
						}
					}
				}
			}

			catch (Exception e)
			{
				Logging.writeLog("Error in GetMiscellaneousImprovements Method: " + e.Message + " StackTrace: " + e.StackTrace, LogFileName);
			}
		}

		/// <summary>
		/// Reads the Additions to Base Area table, using column 1 for the description and column 3
		/// for the area. The loop starts at row 0, and the more-than-three-cells check filters out
		/// rows that do not carry data cells. Garage text stored here is what the translator later
		/// classifies.
		/// </summary>
		private void GetAdditionsToBaseArea(IWebElement t)
		{
			try
			{
				ReadOnlyCollection<IWebElement> tr = t.FindElements(By.TagName("tr"));

				for (int n = 0; n < tr.Count; n++)
				{

					ReadOnlyCollection<IWebElement> td = tr[n].FindElements(By.TagName("td"));
					if (td.Count > 3)
					{
						if (!string.IsNullOrEmpty(td[1].Text) && !string.IsNullOrEmpty(td[3].Text))
						{
							if (browser is AutomateChrome)
							{
								AutomateChrome ca = (AutomateChrome)browser;
								// Any GARAGE line here is added to GarageList as Attached, with no
								// detached test. Detached garages are recognised only in the
								// Miscellaneous Improvements parser.
								if (td[1].Text.Contains("GARAGE"))
								{
									infoBox.Update(browser.SafehWnd(), "Getting Attached Garage Information", LogFileName);
									hdCounty.Garage = td[1].Text;
									hdCounty.GarageSqFt = td[3].Text;
									hdCounty.GarageList.Add(new Garages("Attached", CF.GetNumbersOnly(td[3].Text), true));
									ca.HighlightElement(td[1]);
									ca.HighlightElement(td[3]);
								}
								else if (td[1].Text.Contains("CARPORT"))
								{
									infoBox.Update(browser.SafehWnd(), "Getting Carport Information", LogFileName);
									// A carport here records only the raw text and area. No
									// GarageList entry is added, but the translator later turns
									// the text into GarageType1 "Carport".
									hdCounty.Garage = td[1].Text;
									hdCounty.GarageSqFt = td[3].Text;
									ca.HighlightElement(td[1]);
									ca.HighlightElement(td[3]);
								}
								else if (td[1].Text.Contains("ENCLOSED PORCH"))
								{
									infoBox.Update(browser.SafehWnd(), "Getting Enclosed Porch Information", LogFileName);
									hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 100% , " + CF.GetNumbersOnly(td[3].Text.ToString()) + "sf");
									ca.HighlightElement(td[1]);
									ca.HighlightElement(td[3]);
								}
								else if (td[1].Text.Contains("OPEN PORCH"))
								{
									hdCounty.PorchDeckPatio.Add("Porch - Open , " + CF.GetNumbersOnly(td[3].Text.ToString()) + "sf");
									ca.HighlightElement(td[1]);
									ca.HighlightElement(td[3]);
								}
								else if (td[1].Text.Contains("SCR PORCH"))
								{
									infoBox.Update(browser.SafehWnd(), "Getting Screened Porch Information", LogFileName);
									hdCounty.PorchDeckPatio.Add("Porch - Screened , " + CF.GetNumbersOnly(td[3].Text.ToString()) + "sf");
									ca.HighlightElement(td[1]);
									ca.HighlightElement(td[3]);
								}
								else if (td[1].Text.Contains("DECKING-WOOD"))
								{
									infoBox.Update(browser.SafehWnd(), "Getting Deck Information", LogFileName);
									hdCounty.PorchDeckPatio.Add("Deck - Wood , " + CF.GetNumbersOnly(td[3].Text.Trim()) + "sf");
									ca.HighlightElement(td[1]);
									ca.HighlightElement(td[3]);
								}
								else if (td[1].Text.Contains("BASEMENT"))
								{
									infoBox.Update(browser.SafehWnd(), "Getting Basement Information", LogFileName);
									// A basement line overrides the scraped foundation value, and
									// the translator leaves "Basement" unchanged.
									hdCounty.FoundationType = "Basement";
									ca.HighlightElement(td[1]);
									ca.HighlightElement(td[3]);
								}
							}
						}
					}
				}
			}

			catch (Exception e)
			{
				Logging.writeLog("Error in GetAdditionsToBaseArea Method: " + e.Message + " StackTrace: " + e.StackTrace, LogFileName);
			}
		}

		/// <summary>
		/// Reached for a table whose first row starts with "PC Code". It scans for the first row
		/// that starts with "Subdivision" and has that word in its first cell, then stores the
		/// trimmed second cell.
		/// </summary>
		private void GetSubdivision(IWebElement t)
		{
			try
			{
				ReadOnlyCollection<IWebElement> tr = t.FindElements(By.TagName("tr"));

				for (int n = 0; n < tr.Count; n++)
				{
					if (!string.IsNullOrEmpty(tr[n].Text) && tr[n].Text.StartsWith("Subdivision"))
					{
						ReadOnlyCollection<IWebElement> td = tr[n].FindElements(By.TagName("td"));
						if (td[0].Text.ToString().Contains("Subdivision"))
						{


							infoBox.Update(browser.SafehWnd(), "Getting Subdivision Information", LogFileName);
							hdCounty.Subdivision = td[1].Text.ToString().Trim();
							if (browser is AutomateChrome)
							{
								AutomateChrome ca = (AutomateChrome)browser;
								ca.HighlightElement(td[1]);
							}

							// Stops at the first match, so a later Subdivision row in the same
							// table is ignored.
							break;
						}
					}
				}
			}
			catch (Exception e)
			{
				Logging.writeLog("Error in GetSubdivision Method: " + e.Message + " StackTrace: " + e.StackTrace, LogFileName);
			}
		}

		/// <summary>
		/// The first row starting with "Parcel ID:" supplies the number. For example, "Parcel ID:
		/// 12345" becomes "12345". The whole row is highlighted because the label and value are
		/// read from the row text rather than from separate cells.
		/// </summary>
		private void GetParcelNumber(IWebElement t)
		{

			try
			{
				ReadOnlyCollection<IWebElement> tr = t.FindElements(By.TagName("tr"));

				for (int n = 0; n < tr.Count; n++)
				{
					if (!string.IsNullOrEmpty(tr[n].Text) && tr[n].Text.StartsWith("Parcel ID:"))
					{
						infoBox.Update(browser.SafehWnd(), "Getting Parcel Number", LogFileName);
						hdCounty.ParcelNumber = tr[n].Text.ToString().Replace("Parcel ID:", "").Trim();
						if (browser is AutomateChrome)
						{
							AutomateChrome ca = (AutomateChrome)browser;
							ca.HighlightElement(tr[n]);
						}
						break;
					}
				}
			}
			catch (Exception e)
			{
				Logging.writeLog("Error in GetParcelNumber Method: " + e.Message + " StackTrace: " + e.StackTrace, LogFileName);
			}
		}

		private void GetSales(IWebElement t)
		{
			try
			{
				if (browser is AutomateChrome ca)
				{
					// Sales parsing is shared code. It is told to read the "Sale Date" and "Sale
					// Price" columns, and it runs only for the Chrome automation.
					Ta_Bills.SalesTable(ca, browser, infoBox, hdCounty, t, "Sale Date", "Sale Price", LogFileName);
				}
			}
			catch (Exception e)
			{
				Logging.writeLog("Error in GetSales Method: " + e.Message + " StackTrace: " + e.StackTrace, LogFileName);
			}
		}

		/// <summary>
		/// Reads label/value pairs from the Residential table. Only rows with exactly two cells are
		/// used, and column 0 is matched exactly after trimming. Most values are stored raw for
		/// CountySpecificTranslator to normalize.
		/// </summary>
		private void GetResidentialInformation(IWebElement t)
		{
			try
			{
				ReadOnlyCollection<IWebElement> tr = t.FindElements(By.TagName("tr"));

				for (int n = 1; n < tr.Count; n++)
				{
					IWebElement td_tr = tr[n];
					ReadOnlyCollection<IWebElement> td = td_tr.FindElements(By.TagName("td"));
					if (td.Count == 2)
					{
						if (browser is AutomateChrome)
						{
							AutomateChrome ca = (AutomateChrome)browser;

							switch (td[0].Text.Trim())
							{
								case "Year Built":
									infoBox.Update(browser.SafehWnd(), "Getting Year Built", LogFileName);
									hdCounty.YearBuilt = td[1].Text.Trim();
									ca.HighlightElement(td[1]);
									break;
								case "Total FLA":
									infoBox.Update(browser.SafehWnd(), "Getting Square Feet Count", LogFileName);
									// Stores the digits extracted from the Total FLA value rather
									// than the raw cell text.
									hdCounty.SquareFeet = CF.GetNumbersOnly(td[1].Text.Trim());
									ca.HighlightElement(td[1]);
									break;
								case "Exterior Wall":
									infoBox.Update(browser.SafehWnd(), "Getting Wall Construction Details", LogFileName);
									hdCounty.ConstructionType = td[1].Text.Trim();
									ca.HighlightElement(td[1]);
									break;
								case "Foundation":
									infoBox.Update(browser.SafehWnd(), "Getting Foundation", LogFileName);
									hdCounty.FoundationType = td[1].Text.Trim();
									ca.HighlightElement(td[1]);
									break;
								case "HVAC":
									infoBox.Update(browser.SafehWnd(), "Getting HVAC Information", LogFileName);
									hdCounty.CentralHeatAndAir = td[1].Text.ToString().Trim();
									ca.HighlightElement(td[1]);
									break;
								case "Stories":
									infoBox.Update(browser.SafehWnd(), "Getting Stories", LogFileName);
									hdCounty.Stories = td[1].Text.ToString().Trim();
									ca.HighlightElement(td[1]);
									break;
								case "Roof Frame":
									infoBox.Update(browser.SafehWnd(), "Getting Roof Shape", LogFileName);
									hdCounty.RoofShape = td[1].Text.ToString().Trim();
									ca.HighlightElement(td[1]);
									break;
								case "Roof Cover":
									infoBox.Update(browser.SafehWnd(), "Getting Roof Material", LogFileName);
									hdCounty.RoofMaterial = td[1].Text.ToString().Trim();
									ca.HighlightElement(td[1]);
									break;
								case "Fuel":
									infoBox.Update(browser.SafehWnd(), "Getting Primary Heating Type", LogFileName);
									// Only electric fuel is recognised. Any other fuel leaves
									// QRGlobals.ho.PrimaryHeatSource as it was, and this writes a
									// global rather than the hdCounty record.
									if (td[1].Text.Contains("ELECTRIC")) QRGlobals.ho.PrimaryHeatSource = "Electric";
									ca.HighlightElement(td[1]);
									break;
								case "Bedrooms/Full Baths/Half Baths":
									infoBox.Update(browser.SafehWnd(), "Getting Bathrooms", LogFileName);
									// The value has the form bedrooms/full/half, and the bedroom
									// part is not used. For example, "3/2/1" sets two full baths
									// and one half bath. "3/2" sets only the full baths, and a "0"
									// part sets nothing for that bath type.
									var BathrooomInformation = td[1].Text.ToString().Trim().Split('/');
									if (BathrooomInformation.Length >= 2)
									{
										if (!string.IsNullOrEmpty(BathrooomInformation[1]) && BathrooomInformation[1] != "0")
										{
											infoBox.Update(browser.SafehWnd(), "Getting Full Bath Information", LogFileName);
											hdCounty.FullBathType = "Full Builders Grade";
											hdCounty.FullBathCount = BathrooomInformation[1];
											ca.HighlightElement(td[1]);
										}
										if (BathrooomInformation.Length >= 3)
										{
											if (!string.IsNullOrEmpty(BathrooomInformation[2]) && BathrooomInformation[2] != "0")
											{
												infoBox.Update(browser.SafehWnd(), "Getting Half Bath Information", LogFileName);
												hdCounty.HalfBathType = "Half Builders Grade";
												hdCounty.HalfBathCount = BathrooomInformation[2];
											}
										}
									}
									break;
							}
						}
					}
				}
			}

			catch (Exception e)
			{
				Logging.writeLog("Error in GetResidentialInformation Method: " + e.Message + " StackTrace: " + e.StackTrace, LogFileName);
			}
		}

		/// <summary>
		/// Reads the summary table's two-cell rows. "PC Code" feeds StructureType, which the
		/// translator matches against the coded property classes, and "Subdivision" is stored
		/// trimmed. Row 0 is skipped.
		/// </summary>
		private void GetSummaryInformation(IWebElement t)
		{
			try
			{
				ReadOnlyCollection<IWebElement> tr = t.FindElements(By.TagName("tr"));

				for (int n = 1; n < tr.Count; n++)
				{
					IWebElement td_tr = tr[n];
					ReadOnlyCollection<IWebElement> td = td_tr.FindElements(By.TagName("td"));
					if (td.Count == 2)
					{
						if (browser is AutomateChrome)
						{
							AutomateChrome ca = (AutomateChrome)browser;

							switch (td[0].Text.Trim())
							{
								case "PC Code":
									infoBox.Update(browser.SafehWnd(), "Getting Structure Type", LogFileName);
									hdCounty.StructureType = td[1].Text.ToString().Trim();
									ca.HighlightElement(td[1]);
									break;
								case "Subdivision":
									infoBox.Update(browser.SafehWnd(), "Getting Subdivision", LogFileName);
									hdCounty.Subdivision = td[1].Text.ToString().Trim();
									ca.HighlightElement(td[1]);
									break;
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				Logging.writeLog("Error in GetSummaryInformation Method: " + e.Message + " StackTrace: " + e.StackTrace, LogFileName);
			}
		}

		/// <summary>
		/// Fills the search form from the parsed address, submits it and classifies the result. It
		/// sets wp and hdCounty.Finished for the caller. Nothing happens unless the street number
		/// box exists, so it depends on AddressSearchClick having opened the form first.
		/// </summary>
		private void FindHome()
		{
			try
			{
				if (browser.TextBoxByIdExists("inpNumber", "Highlight"))
				{
					// When a parcel number is already known, the address fields are left
					// untouched, but the search button below is still clicked.
					if (!string.IsNullOrEmpty(hdCounty.ParcelNumber))
					{
					}
					else
					{
						infoBox.Update(browser.SafehWnd(), "Finding Home By Address....", LogFileName);
						var p = CF.ParseAddress(hdCounty.Address);

						if (hdCounty.Logging)
						{
							Logging.writeLog("address = " + hdCounty.Address, LogFileName);
							Logging.writeLog("prestreetDirection = " + p.PreStreetDirection, LogFileName);
							Logging.writeLog("streetNumber = " + p.StreetNumber, LogFileName);
							Logging.writeLog("streetName = " + p.StreetName, LogFileName);
							Logging.writeLog("streetType = " + p.StreetType, LogFileName);
						}

						// The direction and suffix lists are set only when the parsed address has
						// those parts, so an address without a street type leaves the suffix list
						// at its default.
						if (browser.TextBoxByIdExists("inpNumber", p.StreetNumber, "Highlight"))
						{
							infoBox.Update(browser.SafehWnd(), "Entering Street Number....", LogFileName);
							browser.TextBoxByIdSetValue("inpNumber", p.StreetNumber, "Highlight");
							if (!string.IsNullOrEmpty(p.PreStreetDirection))
							{
								infoBox.Update(browser.SafehWnd(), "Selecting Pre Street Direction....", LogFileName);
								browser.SelectListByNameSetByValue("inpAdrdir", p.PreStreetDirection, "Highlight");
							}
							infoBox.Update(browser.SafehWnd(), "Entering Street Name....", LogFileName);
							browser.TextBoxByIdSetValue("inpStreet", p.StreetName, "Highlight");
							if (!string.IsNullOrEmpty(p.StreetType))
							{
								infoBox.Update(browser.SafehWnd(), "Selecting Street Type...", LogFileName);
								browser.SelectListByNameSetByValue("inpSuffix1", p.StreetType, "Highlight");
							}
							if (!string.IsNullOrEmpty(p.PostStreetDirection))
							{
								infoBox.Update(browser.SafehWnd(), "Selecting Post Street Direction....", LogFileName);
								browser.SelectListByNameSetByValue("inpSuffix2", p.PostStreetDirection, "Highlight");
							}
						}
					}

					infoBox.Update(browser.SafehWnd(), "Clicked Search Button....", LogFileName);
					browser.ButtonByIdClick("btSearch", "Highlight");
					// After submitting, the loop waits until either a results table or a PARCEL
					// element appears, or until the elapsed-time check reaches 35.0, and then
					// inspects which one is present.
					DateTime StartTime = DateTime.Now;
					while (!browser.TableByIdExists("searchResults", Array.Empty<string>()) && !browser.ElementByNameExists("PARCEL", Array.Empty<string>()) && CF.ElapsedTime(StartTime) < 35.0) CF.WaitUsingTicks(1);

					if (browser is AutomateChrome)
					{
						AutomateChrome ca = (AutomateChrome)browser;
						ReadOnlyCollection<IWebElement> TheSearchStatus = ca._driver.FindElements(By.Id("searchResults"));
						if (TheSearchStatus.Count > 0)
						{
							IWebElement searchResults = TheSearchStatus[0];
							ReadOnlyCollection<IWebElement> rows = searchResults.FindElements(By.TagName("tr"));

							// A results table with more than three rows is treated as several
							// matches. The user is asked to choose, and the loop waits while the
							// table stays on screen, for up to a 45.0 check. wp is then set to
							// true whether or not the table has gone by that point.
							if (rows.Count > 3)
							{
								infoBox.Update(browser.SafehWnd(), "Multiple Addresses Found.  Select correct address to continue.", LogFileName, true);
								DateTime StartTime1 = DateTime.Now;
								while (browser.TableByIdExists("searchResults", Array.Empty<string>()) && CF.ElapsedTime(StartTime1) < 45.0) CF.WaitUsingTicks(1);
								wp = true;
							}
							else if (rows.Count < 2)
							{
								infoBox.Update(browser.SafehWnd(), "Unable to Find an Address", LogFileName);
								wp = false;
								hdCounty.Finished = true;
								return;
							}
						}
						else
						{
							// With no results table, a PARCEL element means the search landed
							// directly on a single property page.
							if (browser.ElementByNameExists("PARCEL", Array.Empty<string>()))
								wp = true;
						}
					}
				}
			}

			catch (Exception e)

			{
				// Any failure is logged and swallowed, leaving wp as it was when the exception was
				// thrown.
				Logging.writeLog("Error in FindHome Method: " + e.Message + " StackTrace: " + e.StackTrace, LogFileName);
			}
		}
	}
}
