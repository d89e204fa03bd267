/*
 * Translates answers submitted on an intake form, passed in as display strings such as "$10,000"
 * or "Crawl Space (50%)", into the codes, amounts, flags and image paths this carrier site
 * expects, and every method returns a string. Each method is a switch over the submitted text,
 * often nested inside a switch on ho.State or a check on the form type, and unmatched input falls
 * to a default value. Form type is tested two ways: ho.FormType is searched for labels such as
 * "DP-3" or "HO-6", while the formType field is compared to short codes such as "HO6" and "DP3",
 * the same codes GetFormType returns. A few methods also write shared fields as a side effect:
 * GetFormType sets one of the HO3/HO6/DP3/MHO/MDP flags, GetFoundation sets crawlspaceType,
 * GetFungusMoldMDP sets fungusMold2 and GetCreditScore appends to pqMessages, so callers read
 * those fields after the call.
 */
using System;

namespace CyviRix
{
	public sealed partial class Site_Cabrillo_Home : CyviRix.Automation.WebSitePropertyCarrier
    {
		#region VALUE-CONVERSION FUNCTIONS THAT ARE UNIQUE TO CABRILLO HOME

		/// <summary>
		/// Returns a plain-digit limit for a screened enclosure amount; "$5,000" shares the
		/// "$10,000" case, so the smallest limit sent is 10000. The DP-3 branch, chosen when
		/// ho.FormType contains "DP-3", returns an empty string for anything unmatched, while other
		/// forms take the default in the second switch.
		/// </summary>
		private String GetScreenedCoverage(String Submitted)
		{
			if (ho.FormType.Contains("DP-3")) //DP-3
			{
				switch (Submitted)
				{
					case "$5,000":
					case "$10,000": return "10000";
					case "$15,000": return "15000";
					case "$20,000": return "20000";
					case "$25,000": return "25000";
					case "$30,000": return "30000";
					case "$40,000": return "40000";
					case "$50,000": return "50000";
					default: return "";
				}
			}
			switch (Submitted)
			{
				case "$5,000":
				case "$10,000": return "10000";
				case "$15,000": return "15000";
				case "$20,000": return "20000";
				case "$25,000": return "25000";
				case "$30,000": return "30000";
				case "$40,000": return "40000";
				case "$50,000": return "50000";
				default: //NC and SC only: if they don't have any Screen/Hurricane Coverage, enter None in the QuoteWrite for the "Screening/Hurricane Enclosures Coverage" element, and enter 0 in the weight booth for the "Screening/Hurricane Enclosures Coverage" element
                			        return NC || SC ? "None" : "NC";
			}
		}

		/// <summary>
		/// Maps a loss assessment amount into three bands: empty, "$0" and "$1,000" give 1000,
		/// "$2,000" to "$5,000" give 5000, and "$10,000" to "$25,000" give 10000; anything else
		/// also gives 5000.
		/// </summary>
		String GetLossAssessment(String Submitted)
		{
			// HO6 policies get 2000 whatever amount was submitted, and because this check comes
			// first the band table never applies to them.
			if (formType == "HO6")
				return "2000";
			switch (Submitted)
			{
				case "":
                			case "$0":
                			case "$1,000": return "1000";
				case "$2,000":
				case "$3,000":
				case "$4,000":
				case "$5,000": return "5000";
				case "$10,000":
				case "$15,000":
				case "$20,000":
				case "$25,000": return "10000";
				default: return "5000";
			}
		}

		/// <summary>
		/// Blank, single-space, "$0" and "$10,000" all give the 10000 minimum; an unrecognised
		/// amount returns an empty string.
		/// </summary>
		String GetFungusMold(String Submitted)
		{
			switch (Submitted)
			{                				
                			case " ":
                			case "":
                			case "$0":
                			case "$10,000": return "10000";
				case "$25,000": return "25000";
				// A $50,000 request is kept only in NJ or TX; in every other state it is lowered
				// to 25000.
				case "$50,000": if (NJ || TX) return "50000"; else return "25000";
				default: return "";
			}
		}

		/// <summary>
		/// Returns the first fungus/mold limit and, as a side effect, writes the paired second
		/// limit to fungusMold2, so that field is only current after this call. For example
		/// "$50,000" returns "50000" and sets fungusMold2 to "100000"; every other input sets
		/// fungusMold2 to "50000", and unrecognised input returns "10000" rather than the empty
		/// string GetFungusMold gives.
		/// </summary>
		String GetFungusMoldMDP(String Submitted)
		{
			switch (Submitted)
			{
                			case " ": 
                			case "$0":
                			case "$10,000": fungusMold2 = "50000"; return "10000";
				case "$25,000": fungusMold2 = "50000"; return "25000";
				case "$50,000": fungusMold2 = "100000"; return "50000";
				default: fungusMold2 = "50000"; return "10000";
			}
		}

		/// <summary>
		/// Returns "true" only when both the year built and the plumbing year come out below 2001;
		/// either one at 2001 or later gives "false". For example, built 1995 with plumbing 2005
		/// gives "false".
		/// </summary>
		String GetPexPlumbing2000OrOlder(String yearBuilt, String plumbingYear)
		{
			return CF.ConvertStringToDouble(yearBuilt) >= 2001 || CF.ConvertStringToDouble(plumbingYear) >= 2001 ? "false" : "true";
		}

		/// <summary>
		/// Only "Fuses" yields "true"; knob and tube, breakers and any other answer yield "false".
		/// </summary>
		String GetFuses(String Submitted)
		{
			switch (Submitted)
			{
				case "Circuit Breakers": return "false";
				case "Fuses": return "true";
				case "Knob and Tube": return "false";
				default: return "false";
			}
		}

		/// <summary>
		/// PEX and Polybutylene both flag "true"; every other material, including unknown text, is
		/// "false".
		/// </summary>
		String GetPolybutylenePlumbing(String Submitted)
		{
			switch (Submitted)
			{
				case "Copper": return "false";
				case "Galvanized": return "false";
				case "PVC": return "false";
				case "PEX": return "true";
				case "Polybutylene": return "true";
				default: return "false";
			}
		}

		/// <summary>
		/// GetBillTo and GetPaymentPlan read the same payment answer: "Insured Pay Plan" pairs "IN"
		/// with an instalment plan, "Insured Full Pay" pairs "IN" with "FL", and mortgage billing
		/// or unknown text pairs "MORTG" with "FL".
		/// </summary>
		String GetBillTo(String Submitted)
		{
			switch (Submitted)
			{
				case "Mortgage Billed": return "MORTG";
				case "Insured Pay Plan": return "IN";
				case "Insured Full Pay": return "IN";
				default: return "MORTG";
			}
		}

		String GetPaymentPlan(String Submitted)
		{
			switch (Submitted)
			{
				case "Mortgage Billed": return "FL";
				// The instalment count depends on state: TX gets "4P", every other state "6P".
				case "Insured Pay Plan": return TX ? "4P" : "6P";
				case "Insured Full Pay": return "FL";
				default: return "FL";
			}
		}

		/// <summary>
		/// Corporation, Entity and INC all collapse to "Corp"; unknown entity types fall back to
		/// "Ind".
		/// </summary>
		String GetEntityType(String Submitted)
		{
			switch (Submitted)
			{
				case "Individual": return "Ind";
				case "Corporation": return "Corp";
				case "Entity": return "Corp";
				case "Estate": return "Estate";
				case "INC": return "Corp";
				case "LLC": return "LLC";
				case "Trust": return "Trust";
				default: return "Ind";
			}
		}

		/// <summary>
		/// Converts a credit tier to a representative numeric score whose scale depends on state
		/// and, in FL, on formType. FL uses three tables (HO6, DP3, then all other FL forms) in
		/// which Very Good and Average share one score and Below Average and Poor share another;
		/// every other state uses a five-step table from 950 down to 650.
		/// </summary>
		String GetCreditScore(String Submitted)
		{
			switch (ho.State)
			{
				case "FL":
					if (formType == "HO6")
					{
						switch (Submitted)
						{
							case "Excellent": return "801";
							case "Very Good": return "727";
							case "Average": return "727";
							case "Below Average": return "651";
							case "Poor": return "651";
							// An unmatched tier, such as an empty answer, records a note in
							// pqMessages and returns the top score of the table; each table below
							// repeats this pattern.
							default: pqMessages += "Per carrier, Credit score set to 750+ since no Assumed Credit score set in BelmeRo.\r\n"; return "801";
						}
					}
					if (formType == "DP3")
					{
						switch (Submitted)
						{
							case "Excellent": return "750";
							case "Very Good": return "700";
							case "Average": return "700";
							case "Below Average": return "600";
							case "Poor": return "600";
							default: pqMessages += "Per carrier, Credit score set to 750+ since no Assumed Credit score set in BelmeRo.\r\n"; return "750";
						}
					}
					// FL forms other than HO6 and DP3, such as HO3, reach this table.
					switch (Submitted)
					{
						case "Excellent": return "850";
						case "Very Good": return "726";
						case "Average": return "726";
						case "Below Average": return "651";
						case "Poor": return "651";
						default: pqMessages += "Per carrier, Credit score set to 750+ since no Assumed Credit score set in BelmeRo.\r\n"; return "850";
					}
				// The SC and NC labels share the default branch, so every non-FL state uses this
				// one table.
				case "SC":
				case "NC":
				default:
					switch (Submitted)
					{
						case "Excellent": return "950";
						case "Very Good": return "825";
						case "Average": return "750";
						case "Below Average": return "700";
						case "Poor": return "650";
						default: pqMessages += "Per carrier, Credit score set to 876 - 999 since no Assumed Credit score set in BelmeRo.\r\n"; return "950";
					}
			}
		}

		/// <summary>
		/// Maps the policy form label to a short code and sets the matching form flag; HO3 is both
		/// an explicit and the default result. Codes returned here, such as "HO6", "DP3" and
		/// "MHO3", are the values the formType comparisons elsewhere in this class test for.
		/// </summary>
		String GetFormType(String Submitted)
		{
			switch (Submitted)
			{
				case "HO-3: Home Owners Policy": HO3 = true; return "HO3";
				case "HO-6: Condo Owners Policy": HO6 = true; return "HO6";
				case "DP-3 Dwelling Fire/Renters": DP3 = true; return "DP3";
				case "MHO: Mobile Home Owners Policy": MHO = true; return "MHO3";
				case "MDP: Mobile Home Dwelling Fire/Renters": MDP = true; return "MDP1";
				default: HO3 = true; return "HO3";
			}
		}

		/// <summary>
		/// In FL and TX the result depends on formType: HO6, DP3 and MDP send an empty string, HO3
		/// and MHO3 have their own tables, and any other formType breaks out to the empty string
		/// returned at the end.
		/// </summary>
		String GetUsageType(String Submitted)
		{
			switch (ho.State)
			{
				case "FL":
				case "TX":
					if (formType == "HO6" || formType == "DP3" || formType == "MDP") return "";
					if (formType == "HO3")
					{
						switch (Submitted)
						{
							case "Primary": return "OWNER";
							// Secondary homes are "OWNER-SEC" only on this FL/TX HO3 path; the
							// MHO3 and other-state tables send "OWNER-SEA".
							case "Secondary": return "OWNER-SEC";
							case "Seasonal": return "OWNER-SEA";
							case "Rental": return "RENT";
							case "Vacant": return "VAC";
							default: return "OWNER";
						}
					}
					if (formType == "MHO3")
					{
						switch (Submitted)
						{
							case "Primary": return "OWNER";
							case "Secondary": return "OWNER-SEA";
							case "Seasonal": return "OWNER-SEA";
							// Mobile home rentals map to "TENAN" here; "Vacant" has no case in
							// this table, so it falls to "OWNER".
							case "Rental": return "TENAN";
							default: return "OWNER";
						}
					}
					break;
				case "SC": //NC + SC the same for right now
				case "NC":
				default:
					switch (Submitted)
					{
						case "Primary": return "OWNER";
						case "Secondary": return "OWNER-SEA";
						case "Seasonal": return "OWNER-SEA";
						// Rentals here map to "RENT-SEA" rather than the FL/TX "RENT".
						case "Rental": return "RENT-SEA";
						case "Vacant": return "VAC";
						default: return "OWNER";
					}
			}
			// Reached only through the break above, when an FL or TX formType matches none of the
			// listed codes.
			return "";
		}

		/// <summary>
		/// Numeric answers 0 through 12 pass through unchanged; range answers map to one month
		/// count inside the range, for example "4 - 8 months" gives "4", and unknown text assumes
		/// full-year occupancy, "12".
		/// </summary>
		String GetMonthsOwnerOccupied(String Submitted)
		{
			switch (Submitted)
			{
				case "0":
				case "1":
				case "2":
				case "3":
				case "4":
				case "5":
				case "6":
				case "7":
				case "8":
				case "9":
				case "10":
				case "11":
				case "12": return Submitted;
				case "9 months or more": return "12";
				case "4 - 8 months": return "4";
				case "0 - 3 months": return "1";
				default: return "12";
			}
		}

		/// <summary>
		/// Family counts 1 to 3 are kept, 4 through 9 are capped at "4", and anything else,
		/// including empty, becomes "1".
		/// </summary>
		String GetNumberOfFamilies(String Submitted)
		{
			switch (Submitted)
			{
				case "1": return "1";
				case "2": return "2";
				case "3": return "3";
				case "4":
				case "5":
				case "6":
				case "7":
				case "8":
				case "9": return "4";
				default: return "1";
			}
		}

		/// <summary>
		/// For any form whose ho.FormType contains "HO-6" the result is an image path rather than a
		/// structure code: townhouse and rowhouse answers pick the townhouse picture, everything
		/// else the condo picture, regardless of state.
		/// </summary>
		String GetStructureType(String Submitted)
		{
			if (ho.FormType.Contains("HO-6"))
			{
				switch (Submitted)
				{
					case "Townhouse (End Unit)":
					case "Townhouse (Center Unit)":
					case "Rowhouse(End Unit)":
					case "Rowhouse(Center Unit)": return "Content/interview/condo/townhouse.svg";
					case "Condo": return "Content/interview/condo/condo.svg";
					default: return "Content/interview/condo/condo.svg";
				}
			}
			// Other forms get a state-specific structure code; FL uses "DWELLSITE" for detached
			// and multi-family dwellings where other states use "DWELL".
			switch (ho.State)
			{
				case "FL":
					switch (Submitted)
					{
						case "Single Family": return "DWELLSITE";
						case "Townhouse (End Unit)": return "TOWN";
						case "Townhouse (Center Unit)": return "TOWN";
						case "Rowhouse(End Unit)": return "TOWN";
						case "Rowhouse(Center Unit)": return "TOWN";
						case "Duplex": return "DWELLSITE";
						case "Triplex": return "DWELLSITE";
						case "Quadplex": return "DWELLSITE";
						case "Condo": return "CONDO";
						case "Apartment": return "APT";
						case "Mobile Home": return "DWELLMOD";
						default: return "DWELLSITE";
					}
				case "TX":
					switch (Submitted)
					{
						case "Single Family": return "DWELL";
						// TX is the only table that separates end units, "TOWNEND", from centre
						// units, "TOWN".
						case "Townhouse (End Unit)": return "TOWNEND";
						case "Rowhouse(End Unit)": return "TOWNEND";
						case "Rowhouse(Center Unit)": return "TOWN";
						case "Townhouse (Center Unit)": return "TOWN";
						case "Duplex": return "DWELL";
						case "Triplex": return "DWELL";
						case "Quadplex": return "DWELL";
						case "Condo": return "CONDO";
						case "Apartment": return "DWELL"; //Filler until we hear back
						case "Mobile Home": return "DWELL"; //Filler until we find out if TX sells mobile home. Not sure value is correct.
						default:  return "DWELL";
					}
				case "SC": //NC + SC the same for right now
				case "NC":
				default:
					switch (Submitted)
					{
						case "Single Family": return "DWELL";
						case "Townhouse (End Unit)": return "TOWN";
						case "Townhouse (Center Unit)": return "TOWN";
						case "Rowhouse(End Unit)": return "TOWN";
						case "Rowhouse(Center Unit)": return "TOWN";
						case "Duplex": return "DWELL";
						case "Triplex": return "DWELL";
						case "Quadplex": return "DWELL";
						case "Condo": return "CONDO";
						case "Apartment": return "CONDO"; //Temp until Outpost changes naming of form to Apartment instead of condo
						case "Mobile Home": return "DWELL";
						default: return "DWELL";
					}
			}
		}

		/// <summary>
		/// FL and TX round half-stories and split levels up to a whole number, for example "1.5"
		/// and "Bi-Level" both give "2"; NC, SC and other states keep half-stories and send "Bi" or
		/// "Tri" for split levels.
		/// </summary>
		String GetStories(String Submitted)
		{
			switch (ho.State)
			{
				case "FL":
				case "TX":
					switch (Submitted)
					{
						case "1": return "1";
						case "1.5": return "2";
						case "2": return "2";
						case "2.5": return "3";
						case "3": return "3";
						case "4": return "4";
						case "Bi-Level": return "2";
						case "Tri-Level": return "3";
						// An unmatched story count is passed through unchanged for HO-6 forms or
						// condo structures, so a value such as "8" survives; other structures fall
						// back to "1".
						default: if (ho.FormType.Contains("HO-6") || ho.StructureType == "Condo") return Submitted; else return "1";
					}
				case "SC": //NC + SC the same for right now
				case "NC":
				default:
					switch (Submitted)
					{
						case "1": return "1";
						case "1.5": return "1.5";
						case "2": return "2";
						case "2.5": return "2.5";
						case "3": return "3";
						case "4": return "4";
						case "Bi-Level": return "Bi";
						case "Tri-Level": return "Tri";
						default: return "1";
					}
			}
		}

		/// <summary>
		/// Groups a unit count into bands. In NC, 1–2 give 1, 3–4 give 3, 5–8 give 5 and "9+" gives
		/// 9; elsewhere 3 is raised to 4 and anything from 5 up, including "9+", gives 5. Empty or
		/// unknown input gives "1" in both tables.
		/// </summary>
		String GetUnitsInFirewall(String Submitted)
		{
			switch (ho.State)
			{
				case "NC":
					switch (Submitted)
					{
						case "": return "1";
						case "1": return "1";
						case "2": return "1";
						case "3": return "3";
						case "4": return "3";
						case "5": return "5";
						case "6": return "5";
						case "7": return "5";
						case "8": return "5";
						case "9+": return "9";
						default: return "1";
					}
				case "FL":
				default:
					switch (Submitted)
					{
						case "": return "1";
						case "1": return "1";
						case "2": return "2";
						case "3": return "4";
						case "4": return "4";
						case "5": return "5";
						case "6": return "5";
						case "7": return "5";
						case "8": return "5";
						case "9+": return "5";
						default: return "1";
					}
			}
		}

		/// <summary>
		/// Reduces the wall type to a construction class: solid masonry and concrete give "MY",
		/// veneers "MV", framed and sided walls "F". Of the mixed masonry/frame answers only the
		/// 75% masonry one counts as masonry; 50% and 67% are treated as frame, and unknown text
		/// defaults to "MY".
		/// </summary>
		String GetConstruction(String Submitted)
		{
			switch (Submitted)
			{
				case "Concrete Block": return "MY";
				case "Concrete Block - Stucco": return "MY";
				case "Superior": return "SR";
				case "Solid Brick": return "MY";
				case "Solid Stone": return "MY";
				case "Frame": return "F";
				case "Frame - Stucco": return "F";
				case "Aluminum Siding": return "F";
				case "Vinyl Siding": return "F";
				case "Wood Siding": return "F";
				case "Hardiplank Siding": return "F";
				case "Masonry Veneer": return "MV";
				case "Brick Veneer": return "MV";
				case "Stone Veneer": return "MV";
				case "Logs": return "F";
				case "Asbestos": return "F";
				case "Masonry 50% - Frame 50%": return "F";
				case "Masonry 75% - Frame 25%": return "MY";
				case "Masonry 67% - Frame 33%": return "F";
				default: return "MY";
			}
		}

		/// <summary>
		/// Every state shares one table, since all state labels fall into the default branch.
		/// </summary>
		String GetExteriorFinish(String Submitted)
		{
			switch (ho.State)
			{
				case "SC":
				case "NC":
				case "FL":
				default:
					switch (Submitted)
					{
						case "Concrete Block": return "B";
						case "Concrete Block - Stucco": return "STU";
						case "Superior": return "OT";
						case "Solid Brick": return "B";
						case "Solid Stone": return "S";
						case "Frame": return "W";
						case "Frame - Stucco": return "STU";
						case "Aluminum Siding": return "AL";
						case "Vinyl Siding": return "V";
						case "Wood Siding": return "W";
						case "Hardiplank Siding": return "STU"; //Hardiplank removed as answer on Outpost
						case "Masonry Veneer": return "B";
						case "Brick Veneer": return "B";
						case "Stone Veneer": return "S";
						case "Logs": return "OT";
						case "Asbestos": return "OT";
						// Mixed answers are resolved by calling this method again on a
						// single-material answer: the 75% masonry mix uses ho.MasonryConstruction,
						// the 50% and 67% mixes use ho.FrameConstruction, matching the
						// masonry/frame split GetConstruction makes for the same answers.
						case "Masonry 75% - Frame 25%": return GetExteriorFinish(ho.MasonryConstruction);
						case "Masonry 50% - Frame 50%": return GetExteriorFinish(ho.FrameConstruction);
						case "Masonry 67% - Frame 33%": return GetExteriorFinish(ho.FrameConstruction);
						default: return "OT";
					}
			}
		}

		/// <summary>
		/// Returns the foundation code and, for open or crawl space answers, also sets
		/// crawlspaceType to "Open" or "Closed"; slab, pier, basement and unknown answers leave
		/// crawlspaceType as it was.
		/// </summary>
		String GetFoundation(String Submitted)
		{
			switch (ho.State)
			{
				case "FL":
				case "SC": //NC + SC the same for right now
				case "NC":
				default:
					switch (Submitted)
					{
						case "Slab": return "Slab";
						case "Open Foundation": crawlspaceType = "Open"; return "Open";
						case "Crawl Space (25%)": crawlspaceType = "Closed"; return "Closed";
						case "Crawl Space (50%)": crawlspaceType = "Closed"; return "Closed";
						case "Crawl Space (100%)": crawlspaceType = "Closed"; return "Closed";
						case "Piers (elevated)": return "Pilings - Other";
						case "Basement": return "Basement";
						default: return "Slab";
					}
				// TX sends one "Crawl" code for open and all crawl space answers, so
				// crawlspaceType is the only place the open/closed distinction survives; for
				// example "Crawl Space (25%)" gives "Crawl" and crawlspaceType "Closed".
				case "TX":
					switch (Submitted)
					{
						case "Slab": return "Slab";
						case "Open Foundation": crawlspaceType = "Open"; return "Crawl";
						case "Crawl Space (25%)": crawlspaceType = "Closed"; return "Crawl";
						case "Crawl Space (50%)": crawlspaceType = "Closed"; return "Crawl";
						case "Crawl Space (100%)": crawlspaceType = "Closed"; return "Crawl";
						case "Piers (elevated)": return "PP-Concrete";
						case "Basement": return "Basement";
						default: return "Slab";
					}
			}
		}
		/// <summary>
		/// Picks a foundation image path; all open and crawl space answers share one picture and
		/// unknown input shows the slab picture.
		/// </summary>
		private String GetFloodFoundation(string Submitted)
		{
			switch (Submitted)
			{
				case "Slab": return "Content/interview/foundation/slab-no-pic.png";
				case "Open Foundation": return "Content/interview/foundation/crawl-above-no-pic.png";
				case "Crawl Space (25%)": return "Content/interview/foundation/crawl-above-no-pic.png";
				case "Crawl Space (50%)": return "Content/interview/foundation/crawl-above-no-pic.png";
				case "Crawl Space (100%)": return "Content/interview/foundation/crawl-above-no-pic.png";
				case "Piers (elevated)": return "Content/interview/foundation/elevated-no-wall-no-pic.png";
				case "Basement": return "Content/interview/foundation/basement-no-pic.png";
				default: return "Content/interview/foundation/slab-no-pic.png";
			}
		}

		/// <summary>
		/// In FL a gable roof is always "G"; in other states it becomes "HP" unless
		/// CF.GetNumbersOnly of ho.RoofHipPercent yields exactly "0". Unknown shapes and "N/A" give
		/// "OT".
		/// </summary>
		String GetRoofShape(String Submitted)
		{
			switch (ho.State)
			{
				case "FL":
					switch (Submitted)
					{
						case "Hip": return "H";
						case "Flat": return "F";
						case "Gable": return "G";
						case "N/A": return "OT";
						default: return "OT";
					}
				case "SC": //NC + SC the same for right now
				case "NC":
				case "TX":
				default:
					switch (Submitted)
					{
						case "Hip": return "H";
						case "Flat": return "F";
						case "Gable": if (CF.GetNumbersOnly(ho.RoofHipPercent) != "0") return "HP"; return "G";
						case "N/A": return "OT";
						default: return "OT";
					}
			}
		}

		/// <summary>
		/// Checks run in a fixed order: MHO forms first, then MDP, then FL HO-6, then a shared
		/// table for every other case, so a form matching an earlier test never reaches the later
		/// tables. The mobile-home tables keep only composite and metal roofs, plus architectural
		/// shingles for MHO, as specific codes; every other answer becomes "OT".
		/// </summary>
		String GetRoofMaterial(String Submitted)
		{
			if (ho.FormType.Contains("MHO"))
			{
				switch (Submitted)
				{
					case "Composite Shingle": return "Shingles - Composite";
					case "Tar and Gravel": return "OT"; //Tar and Gravel removed as answer on Outpost
					case "Poured Concrete": return "OT"; //Poured Concrete removed as answer on Outpost
					case "Architectural Shingles": return "Shingles - Architectural";
					case "Rubber": return "OT"; //Rubber removed as answer on Outpost
					case "Asphalt Shingle": return "OT"; //Asphalt Shingle removed as answer on Outpost
					case "Superior Construction w/Poured Concrete": return "OT"; //Superior... removed as answer on Outpost     
					case "Wood Shingle": return "OT"; //Wood Shingle removed as answer on Outpost
					case "Metal": return "Metal";
					case "Barrel Tile": return "OT";
					case "Flat Tile": return "OT"; //Flat Tile removed as answer on Outpost
					case "Tile": return "OT";
					case "Tile-Concrete": return "OT";
					case "Other": return "OT";
					default: return "OT";
				}
			}
			if (ho.FormType.Contains("MDP"))
			{
				switch (Submitted)
				{
					case "Composite Shingle": return "COMPOSITION";
					case "Tar and Gravel": return "OT"; //Tar and Gravel removed as answer on Outpost
					case "Poured Concrete": return "OT"; //Poured Concrete removed as answer on Outpost
					case "Rubber": return "OT"; //Rubber removed as answer on Outpost
					case "Asphalt Shingle": return "OT"; //Asphalt Shingle removed as answer on Outpost
					case "Superior Construction w/Poured Concrete": return "OT"; //Superior... removed as answer on Outpost     
					case "Wood Shingle": return "OT"; //Wood Shingle removed as answer on Outpost
					case "Metal": return "METAL";
					case "Barrel Tile": return "OT";
					case "Flat Tile": return "OT"; //Flat Tile removed as answer on Outpost
					case "Tile": return "OT";
					case "Tile-Concrete": return "OT";
					case "Other": return "OT";
					default: return "OT";
				}
			}
			// The FL HO-6 table uses its own short codes such as "COMP", "TILER" and "METL";
			// barrel tile, generic tile and concrete tile all give "TILER", while flat tile gives
			// "TILE".
			if (FL && ho.FormType.Contains("HO-6"))
			{
				switch (Submitted)
				{
					case "Asphalt Shingle": return "OT";
					case "Superior Construction w/Poured Concrete": if (ho.FormType.Contains("DP-3")) return "OT"; return "Reinforced Concrete";
					case "Wood Shingle": return "WOODSS";
					case "Composite Shingle": return "COMP";
					case "Architectural Shingles": return "COMP";
					case "Barrel Tile": return "TILER";
					case "Flat Tile": return "TILE";
					case "Tile": return "TILER";
					case "Tile-Concrete": return "TILER";
					case "Metal": return "METL";
					case "Tar and Gravel": return "TAR";
					case "Poured Concrete": if (ho.FormType.Contains("DP-3")) return "OT"; return "Reinforced Concrete";
					case "Rolled Roofing": return "OT";
					case "Rubber": return "OT";
					case "Other": return "OT";
					default: return "OT";
				}
			}
			switch (ho.State)
			{
				case "FL":
				case "SC":
				case "NC":
				case "TX":
				default:
					switch (Submitted)
					{
						// Several answers depend on state and form: asphalt shingle is
						// "Shingles-Tar" in TX, "OT" for FL DP-3 and "Other" elsewhere; FL DP-3
						// likewise swaps "Other" for "OT" and "Metal" for "METL".
						case "Asphalt Shingle": if (TX) return "Shingles-Tar"; if (FL && ho.FormType.Contains("DP-3")) return "OT"; return "Other";
						case "Superior Construction w/Poured Concrete": return "Concrete-Superior";
						case "Wood Shingle": return "Shingles-Wood";
						case "Composite Shingle": return "Shingles-Comp";
						case "Architectural Shingles": return "Shingles-Arch";
						case "Barrel Tile": return "Tile-Barrel";
						case "Flat Tile": return "Tile-Other";
						case "Tile": return "Tile-Other";
						case "Tile-Concrete": return "Tile-Concrete";
						case "Metal": if (FL && ho.FormType.Contains("DP-3")) return "METL"; return "Metal";
						case "Tar and Gravel": return "Tar";
						case "Poured Concrete": return "Concrete";
						case "Rolled Roofing": return "Rolled";
						case "Rubber": if (FL && ho.FormType.Contains("DP-3")) return "OT"; return "Other";
						case "Other": if (FL && ho.FormType.Contains("DP-3")) return "OT"; return "Other";
						default: if (FL && ho.FormType.Contains("DP-3")) return "OT"; else return "Other";
					}
			}
		}

		/// <summary>
		/// Basement and both interior answers share "IH", which is also the default for unknown
		/// locations.
		/// </summary>
		String GetWaterHeaterLocation(String Submitted)
		{
			switch (Submitted)
			{
				case "Basement": return "IH";
				case "Garage": return "GA";
				case "Exterior": return "OH";
				case "Interior (First Floor)": return "IH";
				case "Interior (Above First Floor)": return "IH";
				case "Attic": return "AT";
				default: return "IH";
			}
		}

		/// <summary>
		/// MDP forms get a fixed "10%", written with a percent sign unlike the other results, and
		/// NJ gets a fixed "10"; since the MDP test comes first, an NJ MDP form gets "10%". Only
		/// other forms and states read the submitted percentage, defaulting to "2".
		/// </summary>
		String GetCoverageBPct(String Submitted)
		{
			if (ho.FormType.Contains("MDP"))
			    			{
				return "10%";
			    			}
			else if (NJ)
			{
				return "10";
			}
			else
			{
				switch (Submitted)
				{
					case "0% - Excluded": return "0";
					case "1%": return "1";
					case "2%": return "2";
					case "5%": return "5";
					case "10%": return "10";
					case "15%": return "15";
					case "20%": return "20";
					default: return "2";
				}
			}
		}

		/// <summary>
		/// Rounds the requested percentage up to the next offered tier: 20–40% give 40, 45–50% give
		/// 50, 55–60% give 60 and 65–75% give 70. "0% - Excluded" gives 0 and anything else,
		/// including values above 75%, gives 50.
		/// </summary>
		String GetCoverageCPct(String Submitted)
		{
			switch (Submitted)
			{
				case "0% - Excluded": return "0";
				case "20%":
				case "25%":
				case "30%":
				case "35%":
				case "40%": return "40";
				case "45%":
				case "50%": return "50";
				case "55%":
				case "60%": return "60";
				case "65%":
				case "70%":
				case "75%": return "70";
				default: return "50";
			}
		}

		/// <summary>
		/// Mobile homes take a separate table before any state check: "$0" gives "NC", "$200,000"
		/// and "$300,000" give 300000, and every higher or unknown amount falls through to 100000.
		/// </summary>
		String GetCoverageE(String Submitted)
		{
			if (mobileHome)
			{
				switch (Submitted)
                				{
					case "$0": return "NC"; //Liability Excluded Endorsement MO
					case "$100,000": return "100000";
					case "$200,000":
					case "$300,000": return "300000";
					case "$400,000":
					case "$500,000":
					case "$1,000,000": //Increased Liability Limits MO
					default: return "100000";
				}
			}
			// State tables raise 200000 to 300000 and 400000 to 500000. $1,000,000 is kept only in
			// NJ and TX and capped at 500000 elsewhere; "$0" becomes the 100000 minimum except in
			// TX, which sends "NC".
			switch (ho.State)
			{
				case "NC":
				case "SC": //NC + SC the same for right now
					switch (Submitted)
					{
						case "$0": return "100000";
						case "$100,000": return "100000";
						case "$200,000": return "300000";
						case "$300,000": return "300000";
						case "$400,000": return "500000";
						case "$500,000": return "500000";
						case "$1,000,000": return "500000";
						default: return "100000";
					}
				case "NJ":
					switch (Submitted)
					{
						case "$0": return "100000";
						case "$100,000": return "100000";
						case "$200,000": return "300000";
						case "$300,000": return "300000";
						case "$400,000": return "500000";
						case "$500,000": return "500000";
						case "$1,000,000": return "1000000";
						default: return "100000";
					}
				case "TX":
					switch (Submitted)
					{
						case "$0": return "NC";
						case "$100,000": return "100000";
						case "$200,000": return "300000";
						case "$300,000": return "300000";
						case "$400,000": return "500000";
						case "$500,000": return "500000";
						case "$1,000,000": return "1000000";
						default: return "100000";
					}
				case "FL":
				default:
					switch (Submitted)
					{
						case "$0": return "100000";
						case "$100,000": return "100000";
						// An HO-6 form in this FL/default table keeps a $200,000 limit instead of
						// raising it to 300000.
						case "$200,000": if (ho.FormType.Contains("HO-6")) return "200000"; return "300000";
						case "$300,000": return "300000";
						case "$400,000": return "500000";
						case "$500,000": return "500000";
						case "$1,000,000": return "500000";
						default: return "100000";
					}
			}
		}

		/// <summary>
		/// Amounts from $200,000 up are fixed at 300000 and "$0" at "NC" before any state rule
		/// runs; only $100,000 and unmatched amounts reach GetCoverageE, which then applies its
		/// mobile-home or state table, for example "$100,000" giving "100000".
		/// </summary>
		String GetCoverageEDP(String Submitted)
		{
			if (Submitted == "$0") //Liability Excluded Endorsement
				return "NC";
			if (Submitted == "$200,000" || Submitted == "$300,000" || Submitted == "$400,000" || Submitted == "$500,000" || Submitted == "$1,000,000") //Increased Liability Limits
				return "300000";
			return GetCoverageE(Submitted);
		}

		/// <summary>
		/// FL and SC mobile homes always get 1000, whatever was submitted. Otherwise each state
		/// table rounds the amount to an offered tier, e.g. $3,000 gives 5000 in FL and SC but 3000
		/// in TX, NC and NJ; only TX keeps $10,000 and turns "$0" into "NC".
		/// </summary>
		String GetCoverageF(String Submitted)
		{
			switch (ho.State)
			{
				case "FL":
				case "SC":
					if (mobileHome)
					{
						return "1000";
					}
					switch (Submitted)
					{
						case "$0": return "1000";
						case "$1,000": return "1000";
						case "$2,000": return "2500";
						case "$3,000": return "5000";
						case "$4,000": return "5000";
						case "$5,000": return "5000";
						case "$10,000": return "5000";
						default: return "1000";
					}
				case "TX":
					switch (Submitted)
					{
						case "$0": return "NC";
						case "$1,000": return "1000";
						case "$2,000": return "3000";
						case "$3,000": return "3000";
						case "$4,000": return "5000";
						case "$5,000": return "5000";
						case "$10,000": return "10000";
						default: return "1000";
					}
				case "NC":
				case "NJ":
				default:
					switch (Submitted)
					{
						case "$0": return "1000";
						case "$1,000": return "1000";
						case "$2,000": return "3000";
						case "$3,000": return "3000";
						case "$4,000": return "5000";
						case "$5,000": return "5000";
						case "$10,000": return "5000";
						default: return "1000";
					}
			}
		}

		/// <summary>
		/// "$1,000" and "1%" share one case: NC and MHO forms get "1", every other form "2". Both
		/// 2% and 3% give "2", 10% is lowered to "5" in NC, and unknown input gives "2".
		/// </summary>
		String GetHurricaneDeductible(String Submitted)
		{
			switch (Submitted)
			{
                			case "Excluded": return "EXC";
				case "$500": return "500";
				case "$1,000":
				case "1%": if (NC || ho.FormType.Contains("MHO")) return "1"; return "2";
				case "2%":
				case "3%": return "2";
				case "5%": return "5";
				case "10%": if (NC) return "5"; return "10";
				default: return "2";
			}
		}
		
		/// <summary>
		/// Same tiers as GetHurricaneDeductible but without the NC and MHO rules, and a dollar
		/// deductible is turned into a percentage of CovA.
		/// </summary>
		String GetHurricaneDeductibleHO6(String Submitted, String CovA)
		{
			switch (Submitted)
			{
				case "Excluded": return "EXC";
				case "$500": return "500";
				case "$1,000":
					//Hurricane % = Hurricane Deductible / Coverage A
					var amountAbove1000 = CF.ConvertStringToDouble(Submitted); //1000
					var coverageA = CF.ConvertStringToDouble(CovA);
					var hurricanePercent = amountAbove1000 / coverageA;
					hurricanePercent = (amountAbove1000 / coverageA) * 100;
					// Snaps the percentage down to the highest tier it reaches. If the values
					// convert to 1000 and 50000 the percent is 2, giving "2"; with 1000 and 200000
					// it is 0.5, giving "1". If coverage A converts to 0, dividing a positive
					// amount by it gives positive infinity, which passes this first test and
					// returns "20".
					if (hurricanePercent >= 20) return "20";
					if (hurricanePercent >= 10) return "10";
					if (hurricanePercent >= 5) return "5";
					if (hurricanePercent >= 2) return "2";
					return "1";
				case "1%": return "1";
				case "2%":
				case "3%": return "2";
				case "5%": return "5";
				case "10%": return "10";
				default: return "2";
			}
		}
        #endregion
    }
}
