/*
 * Converts answers submitted on the quote form into the exact option labels the carrier's property
 * site expects for dwelling details, protective devices, occupancy months and deductibles. Each
 * method is a lookup keyed on the submitted string, often branching first on ho.State and on
 * ho.FormType (a substring test), and returns a fixed fallback label for unrecognized input
 * instead of throwing. Several methods also read shared state: waterBackup, coverageC,
 * ho.RoofMaterial, ho.StructureType, ho.Sprinklers and ho.UsageType. A few append notes to
 * pqMessages or addDesc as a side effect. ho must be populated first, and ho.FormType must be
 * non-null wherever Contains is called on it.
 */
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.UI;
using RestSharp;
using System;
using System.Drawing.Imaging;
using System.Linq;
using CyviRix.Automation;

namespace CyviRix
{
    public sealed partial class Site_AmericanStrategic_Home : WebSitePropertyCarrier
	{
		/// <summary>
		/// Branches on state, then on form type. SC and every other state share the same HO-4 and
		/// HO-6 tables. They differ only in the last branch: SC turns Condo and Apartment into
		/// "Single Family", other states turn them into "Condo". Example: HO-3 with "Apartment"
		/// gives "Single Family" in SC and "Condo" in FL.
		/// </summary>
		private string GetResidenceType(string Submitted)
		{
			switch (ho.State)
			{
				case "SC":
					// Contains matches any form type with "HO-4" anywhere in it. HO-4 is tested
					// before HO-6, so a value containing both takes this branch.
					if (ho.FormType.Contains("HO-4"))
					{
						switch (Submitted)
						{
							case "Single Family": return "Single Family";
							case "Townhouse (End Unit)": return "Townhouse, End";
							case "Townhouse (Center Unit)": return "Townhouse, Center";
							// Keys must match exactly. The Rowhouse keys have no space before the
							// parenthesis, while the Townhouse keys do.
							case "Rowhouse(End Unit)": return "Rowhouse, End";
							case "Rowhouse(Center Unit)": return "Rowhouse, Center";
							case "Duplex": return "Duplex";
							case "Triplex": return "Triplex";
							// The site spells this option "Quadruplex".
							case "Quadplex": return "Quadruplex";
							case "Condo": return "Condo";
							case "Apartment": return "Apartment";
							default: return "Single Family";
						}
					}
					else if (ho.FormType.Contains("HO-6"))
					{
						switch (Submitted)
						{
							case "Single Family": return "Single Family";
							case "Townhouse (End Unit)": return "Townhouse, End";
							case "Townhouse (Center Unit)": return "Townhouse, Center";
							case "Rowhouse(End Unit)": return "Rowhouse, End";
							case "Rowhouse(Center Unit)": return "Rowhouse, Center";
							case "Duplex": return "Duplex";
							// HO-6 collapses Triplex and Quadplex into Duplex, while HO-4 keeps
							// them separate.
							case "Triplex": return "Duplex";
							case "Quadplex": return "Duplex";
							case "Condo": return "Condo";
							case "Apartment": return "Apartment";
							default: return "Single Family";
						}
					}
					else
					{
						switch (Submitted)
						{
							case "Single Family": return "Single Family";
							case "Townhouse (End Unit)": return "Townhouse, End";
							case "Townhouse (Center Unit)": return "Townhouse, Center";
							case "Rowhouse(End Unit)": return "Rowhouse, End";
							case "Rowhouse(Center Unit)": return "Rowhouse, Center";
							case "Duplex": return "Duplex";
							case "Triplex": return "Duplex";
							case "Quadplex": return "Duplex";
							// Condo falls through to the Apartment label, so both become "Single
							// Family" here.
							case "Condo":
							case "Apartment": return "Single Family";
							default: return "Single Family";
						}
					}
				// The FL label is covered by default as well, so every state except SC runs this
				// block.
				case "FL":
				default:
					if (ho.FormType.Contains("HO-4"))
					{
						switch (Submitted)
						{
							case "Single Family": return "Single Family";
							case "Townhouse (End Unit)": return "Townhouse, End";
							case "Townhouse (Center Unit)": return "Townhouse, Center";
							case "Rowhouse(End Unit)": return "Rowhouse, End";
							case "Rowhouse(Center Unit)": return "Rowhouse, Center";
							case "Duplex": return "Duplex";
							case "Triplex": return "Triplex";
							case "Quadplex": return "Quadruplex";
							case "Condo": return "Condo";
							case "Apartment": return "Apartment";
							default: return "Single Family";
						}
					}
					else if (ho.FormType.Contains("HO-6"))
					{
						switch (Submitted)
						{
							case "Single Family": return "Single Family";
							case "Townhouse (End Unit)": return "Townhouse, End";
							case "Townhouse (Center Unit)": return "Townhouse, Center";
							case "Rowhouse(End Unit)": return "Rowhouse, End";
							case "Rowhouse(Center Unit)": return "Rowhouse, Center";
							case "Duplex": return "Duplex";
							case "Triplex": return "Duplex";
							case "Quadplex": return "Duplex";
							case "Condo": return "Condo";
							case "Apartment": return "Apartment";
							default: return "Single Family";
						}
					}
					else
					{
						switch (Submitted)
						{
							case "Single Family": return "Single Family";
							case "Townhouse (End Unit)": return "Townhouse, End";
							case "Townhouse (Center Unit)": return "Townhouse, Center";
							case "Rowhouse(End Unit)": return "Rowhouse, End";
							case "Rowhouse(Center Unit)": return "Rowhouse, Center";
							case "Duplex": return "Duplex";
							case "Triplex": return "Duplex";
							case "Quadplex": return "Duplex";
							// Condo and Apartment both map to "Condo" outside SC.
							case "Condo":
							case "Apartment": return "Condo";
							default: return "Single Family";
						}
					}
			}
		}
		/// <summary>
		/// For condos and apartments, Submitted is parsed as a story count and grouped into height
		/// bands. Otherwise it is matched as text. TX and SC/FL use the same bands with different
		/// wording. Example: "9" gives vH 9, which is above 7 and at most 14, so TX returns "Condo
		/// - 8-14 Stories" and SC/FL returns "Condo 8-14 Stories".
		/// </summary>
		private string GetHomeStories(string Submitted)
		{
			switch (ho.State)
			{
				case "TX":
					if (ho.StructureType == "Condo" || ho.StructureType == "Apartment")
					{
						var vH = CF.ConvertStringToInteger(Submitted);
						// Counts of 1 or less all land in the single-story band.
						if (vH <= 1) return "Condo - 1 Story";
						else if (vH == 2) return "Condo - 2 Stories";
						else if (vH == 3) return "Condo - 3 Stories";
						else if (vH <= 7) return "Condo - 4-7 Stories";
						else if (vH <= 14) return "Condo - 8-14 Stories";
						else return "Condo - 15+ Stories";
					}
					else
					{
						switch (Submitted)
						{
							case "1": return "1";
							case "1.5": return "1.5";
							case "2": return "2";
							case "2.5": return "2.5";
							// "3" and "4" both map to the 3-story option, the highest offered.
							case "3":
							case "4": return "3";
							case "Bi-Level": return "Bi Level";
							case "Tri-Level": return "Tri Level";
							default: return "1";
						}
					}
				case "SC":
				case "FL":
					if (ho.StructureType == "Condo" || ho.StructureType == "Apartment")
					{
						var vH = CF.ConvertStringToInteger(Submitted);
						if (vH <= 1) return "Condo 1 Story";
						else if (vH == 2) return "Condo 2 Stories";
						else if (vH == 3) return "Condo 3 Stories";
						else if (vH <= 7) return "Condo 4-7 Stories";
						else if (vH <= 14) return "Condo 8-14 Stories";
						else return "Condo 15+ Stories";
					}
					else
					{
						switch (Submitted)
						{
							// SC and FL use descriptive labels, such as "1 Story / Ranch", in
							// place of the bare numbers TX uses.
							case "1": return "1 Story / Ranch";
							case "1.5": return "1.5 Stories";
							case "2": return "2 Stories";
							case "2.5": return "2.5 Stories";
							case "3":
							case "4": return "3 Stories";
							case "Bi-Level": return "Bi Level / Raised Ranch";
							case "Tri-Level": return "Tri Level";
							default: return "1 Story / Ranch";
						}
					}
				// Other states never consult StructureType, so condos get ordinary story labels.
				// Bi-Level and Tri-Level keep their hyphens here.
				default:
					switch (Submitted)
					{
						case "1": return "1";
						case "1.5": return "1.5";
						case "2": return "2";
						case "2.5": return "2.5";
						case "3":
						case "4": return "3";
						case "Bi-Level": return "Bi-Level";
						case "Tri-Level": return "Tri-Level";
						default: return "1";
					}
			}
		}
		/// <summary>
		/// Only "Flat" needs extra data. It picks a sub-option from the roof material and the form
		/// type. Every other unknown value, including "N/A", becomes "Gable".
		/// </summary>
		private string GetRoofShape(string Submitted)
		{

			switch (Submitted)
			{
				case "Gable": return "Gable";
				case "Hip": return "Hip";
				case "Flat":
					{
						// RoofMaterial is checked for null or whitespace before Contains, but
						// FormType is not. The poured-concrete test runs first, so an HO-6 condo
						// with a poured-concrete roof gets "Flat - Poured Concrete", not the
						// high-rise option.
						if (!string.IsNullOrWhiteSpace(ho.RoofMaterial) && ho.RoofMaterial.Contains("Poured Concrete")) return "Flat - Poured Concrete";
						else if (ho.FormType.Contains("HO-6") && ho.StructureType == "Condo") return "Flat - High Rise Condo";
						else return "Flat";
					}
				case "N/A": return "Gable";
				default: return "Gable";
			}
		}
		/// <summary>
		/// Foundation picks the label suffix: "Partially Finished" only when it equals exactly
		/// "Basement", otherwise "None". That is the submitted wording; GetFoundation's output
		/// "Basement, Below Grade" would take the "None" side. Amounts snap to the $5,000, $10,000
		/// or $25,000 tiers. Example: "$50,000" with "Basement" gives "$25,000 - Partially
		/// Finished".
		/// </summary>
		private string GetWaterBackupAmount(string Submitted, string Foundation)
		{
			if (Foundation == "Basement")
			{
				switch (Submitted)
				{
					case "$2,000":
					case "$5,000": return "$5,000 - Partially Finished";
					case "$10,000": return "$10,000 - Partially Finished";
					case "$15,000":
					case "$20,000":
					case "$25,000":
					case "$30,000":
					case "$50,000": return "$25,000 - Partially Finished";
					// An unlisted amount returns a default tier only when the waterBackup flag is
					// set, and an empty string otherwise.
					default:
						{
							if (waterBackup) return "$5,000 - Partially Finished";
							else return "";
						}
				}
			}
			else
			{
				switch (Submitted)
				{
					case "$2,000":
					case "$5,000": return "$5,000 - None";
					case "$10,000": return "$10,000 - None";
					case "$15,000":
					case "$20,000":
					case "$25,000":
					case "$30,000":
					case "$50,000": return "$25,000 - None";
					default:
						{
							// Without a basement, the fallback tier is $10,000 instead of $5,000.
							if (waterBackup) return "$10,000 - None";
							else return "";
						}
				}
			}
		}
		/// <summary>
		/// TX caps the limit at 25%, with "Cov A" wording except on HO-6. FL maps blank to "None"
		/// and quotes 50% at 25% with a note. Other states give DP-3 a flat 10%, cap HO-6 at 10%
		/// and mark SC HO-3's 10% as included.
		/// </summary>
		private string GetIncreasedOrdinanceLawLimit(string Submitted)
		{
			if (ho.State == "TX")
			{
				// In TX a blank answer falls to default and gets 10%, while FL and the other
				// states map blank to "None".
				if (ho.FormType.Contains("HO-6"))
				{
					switch (Submitted)
					{
						case "10%": return "10%";
						case "25%":
						case "50%": return "25%";
						default: return "10%";
					}
				}
				else
				{
					switch (Submitted)
					{
						case "10%": return "10% Cov A (Included)";
						case "25%":
						case "50%": return "25% Cov A";
						default: return "10% Cov A (Included)";
					}
				}
			}
			else if (ho.State == "FL")
			{
				switch (Submitted)
				{
					case "": return "None";
					case "10%": return "10%";
					case "25%": return "25%";
					case "50%":
						{
							// Each note ends with a newline, so several appended messages stay on
							// separate lines.
							pqMessages += "Underwriting Approval needed for 50% Ordinance or Law.  Quoted with 25%." + System.Environment.NewLine;
							return "25%";
						}
					default: return "10%";
				}
			}
			else
			{
				// DP-3 is tested before Submitted, so even a blank answer yields "10%".
				if (ho.FormType.Contains("DP-3")) return "10%";
				else
				{
					switch (Submitted)
					{
						case "": return "None";
						case "10%":
							{
								if (ho.State == "SC" && ho.FormType.Contains("HO-3")) return "10% (Included)";
								else return "10%";
							}
						case "25%":
						case "50%":
							{
								// HO-6 outside TX and FL never goes above 10%, even when 25% or
								// 50% is requested.
								if (ho.FormType.Contains("HO-6")) return "10%";
								else return "25%";
							}
						default: return "10%";
					}
				}
			}
		}
		/// <summary>
		/// Business and daycare both map to the same permitted incidental occupancy label. Anything
		/// else means no business.
		/// </summary>
		private string GetBusinessOnPremises(string Submitted)
		{
			switch (Submitted)
			{
				case "No": return "No Business Occ";
				case "Business on premises": return "Perm Incidental Occ";
				case "Daycare on premises": return "Perm Incidental Occ";
				default: return "No Business Occ";
			}
		}
		/// <summary>
		/// Four to nine families collapse into the top "4 Family" option. Any other value, "10"
		/// included, becomes "1 Family".
		/// </summary>
		private string GetNumberOfFamilies(string Submitted)
		{
			switch (Submitted)
			{
				case "1": return "1 Family";
				case "2": return "2 Family";
				case "3": return "3 Family";
				case "4":
				case "5":
				case "6":
				case "7":
				case "8":
				case "9": return "4 Family";
				default: return "1 Family";
			}
		}
		/// <summary>
		/// 12-foot walls are reported with the highest offered option, 10 feet.
		/// </summary>
		private string GetWallHeight(string Submitted)
		{
			switch (Submitted)
			{
				case "8": return "8' High Walls";
				case "9": return "9' High Walls";
				case "10":
				case "12": return "10' High Walls";
				default: return "8' High Walls";
			}
		}
		/// <summary>
		/// The SC table differs from the shared one in three entries. "Asphalt Shingle" gives
		/// "Other" instead of "Tar Shingle", "Tile" gives "Flat Tile" instead of "Barrel Tile", and
		/// "Tile-Concrete" gives "Flat Tile" instead of "Concrete Tile".
		/// </summary>
		private string GetRoofMaterial(string Submitted)
		{
			switch (ho.State)
			{
				case "SC":
					{
						switch (Submitted)
						{
							case "Asphalt Shingle": return "Other";
							case "Superior Construction w/Poured Concrete": return "Superior Construction w/Poured Concrete";
							case "Wood Shingle": return "Wood Shingle";
							case "Composite Shingle": return "Composite Shingle";
							case "Architectural Shingles": return "Shingles, Architectural";
							case "Clay Tile": return "Barrel Tile";
							case "Barrel Tile": return "Barrel Tile";
							case "Flat Tile": return "Flat Tile";
							case "Tile": return "Flat Tile";
							case "Tile-Concrete": return "Flat Tile";
							case "Metal": return "Metal";
							case "Tar and Gravel": return "Tar and Gravel";
							case "Poured Concrete": return "Poured Concrete";
							case "Rolled Roofing": return "Rolled Roof";
							case "Rubber":
							case "Other": return "Other";
							default: return "Other";
						}
					}
				// The TX, AL and FL labels add nothing beyond default, so every non-SC state uses
				// this table.
				case "TX":
				case "AL":
				case "FL":
				default:
					{
						switch (Submitted)
						{
							case "Asphalt Shingle": return "Tar Shingle";
							case "Superior Construction w/Poured Concrete": return "Superior Construction w/Poured Concrete";
							case "Wood Shingle": return "Wood Shingle";
							case "Composite Shingle": return "Composite Shingle";
							case "Architectural Shingles": return "Shingles, Architectural";
							case "Clay Tile": return "Barrel Tile";
							case "Barrel Tile": return "Barrel Tile";
							case "Flat Tile": return "Flat Tile";
							case "Tile": return "Barrel Tile";
							case "Tile-Concrete": return "Concrete Tile";
							case "Metal": return "Metal";
							case "Tar and Gravel": return "Tar and Gravel";
							case "Poured Concrete": return "Poured Concrete";
							case "Rolled Roofing": return "Rolled Roof";
							case "Rubber":
							case "Other": return "Other";
							default: return "Other";
						}
					}
			}
		}
		/// <summary>
		/// The crawl-space percentage is dropped, because the site offers a single crawl-space
		/// option. The only difference between states is the capitalization of the piers label:
		/// "Piers (Elevated)" in SC, "Piers (elevated)" elsewhere.
		/// </summary>
		private string GetFoundation(string Submitted)
		{
			switch (ho.State)
			{
				case "SC":
					{
						switch (Submitted)
						{
							case "Slab": return "Slab-on-ground";
							case "Open Foundation": return "Open Foundation";
							case "Crawl Space (25%)":
							case "Crawl Space (50%)":
							case "Crawl Space (100%)": return "Crawl Space";
							case "Piers (elevated)": return "Piers (Elevated)";
							case "Basement": return "Basement, Below Grade";
							default: return "Slab-on-ground";
						}
					}
				case "TX":
				case "AL":
				case "FL":
				default:
					{
						switch (Submitted)
						{
							case "Slab": return "Slab-on-ground";
							case "Open Foundation": return "Open Foundation";
							case "Crawl Space (25%)":
							case "Crawl Space (50%)":
							case "Crawl Space (100%)": return "Crawl Space";
							case "Piers (elevated)": return "Piers (elevated)";
							case "Basement": return "Basement, Below Grade";
							default: return "Slab-on-ground";
						}
					}
			}
		}
		/// <summary>
		/// Uses the SC-style labels, including "Piers (Elevated)", whatever the state.
		/// </summary>
		private string GetEarthquakeFoundation(string Submitted)
		{
			switch (Submitted)
			{
				case "Slab": return "Slab-on-ground";
				case "Open Foundation": return "Open Foundation";
				case "Crawl Space (25%)":
				case "Crawl Space (50%)":
				case "Crawl Space (100%)": return "Crawl Space";
				case "Piers (elevated)": return "Piers (Elevated)";
				case "Basement": return "Basement, Below Grade";
				default: return "Slab-on-ground";
			}
		}
		/// <summary>
		/// Returns an empty string for blank input, "No Coverage" or any unknown value. 5% is
		/// raised to 10% and 25% lowered to 20%.
		/// </summary>
		private string GetEarthquakeDeductible(string Submitted)
		{
			switch (Submitted)
			{
				case "":
				case "No Coverage": return "";
				case "5%":
				case "10%": return "10% Cov A";
				case "15%": return "15% Cov A";
				case "20%":
				case "25%": return "20% Cov A";
				default: return "";
			}
		}
		/// <summary>
		/// 1% and 3% are both quoted at 2% of Coverage A. Only 1% appends a note to addDesc, with a
		/// leading space so it joins existing text.
		/// </summary>
		private string GetHurricaneDeductible(string Submitted)
		{
			switch (Submitted)
			{
				case "$500": return "$500 Included";
				case "$1,000": return "$1000";
				case "1%":
				case "2%":
				case "3%":
					{
						if (Submitted == "1%") addDesc += " Quoted with 2% of Cov A.";
						return "2% of Cov A";
					}
				case "5%": return "5% of Cov A";
				case "10%": return "10% of Cov A";
				// Unknown input, including blank, defaults to 2% of Coverage A.
				default: return "2% of Cov A";
			}
		}
		/// <summary>
		/// Same grouping as GetHurricaneDeductible, but with bare percentage labels. $1,000 is
		/// lowered to the included $500.
		/// </summary>
		private string GetHurricaneDeductibleDP3(string Submitted)
		{
			switch (Submitted)
			{
				case "$500":
				case "$1,000": return "$500 Included";
				case "1%":
				case "2%":
				case "3%":
					{
						if (Submitted == "1%") addDesc += " Quoted with 2% Hurricane Deductible.";
						return "2%";
					}
				case "5%": return "5%";
				case "10%": return "10%";
				default: return "2%";
			}
		}
		/// <summary>
		/// Percentage answers are converted into a dollar amount of Coverage C, then rounded up to
		/// the next fixed option, capped at $5000. Example: if the two GetNumbersOnly calls yield 2
		/// and 60000, vDed = 2 * 60000 / 100 = 1200, which is above 1000 and at most 2500, so
		/// "$2500".
		/// </summary>
		private string GetHurricaneDeductibleHO6(string Submitted)
		{
			switch (Submitted)
			{
				case "$500": return "$500 Included";
				case "$1,000": return "$1000";
				case "$2,500": return "$2500";
				case "$5,000": return "$5000";
				case "1%":
				case "2%":
				case "3%":
				case "5%":
				case "10%":
					{
						var vDed = Convert.ToDouble(CF.GetNumbersOnly(Submitted)) * Convert.ToDouble(CF.GetNumbersOnly(coverageC)) / 100;
						if (vDed <= 500) return "$500 Included";
						else if (vDed <= 1000) return "$1000";
						else if (vDed <= 2500) return "$2500";
						else return "$5000";
					}
				default: return "$1000";
			}
		}
		/// <summary>
		/// AL has its own table with comma-formatted amounts and "Cov A" percentages. Other states
		/// use labels without commas, and $500 is "Included" except on SC DP-3. SC DP-3 also lowers
		/// $5,000 to $2500.
		/// </summary>
		private string GetAOPDeductible(string Submitted)
		{
			if (ho.State == "AL")
			{
				switch (Submitted)
				{
					case "$100":
					case "$250":
					case "$500": return "$500";
					case "$1,000": return "$1,000";
					case "$2,500":
					case "$5,000": return "$2,500";
					// Only AL offers 2% and 5%. Elsewhere those answers fall to default and get
					// the $500 option.
					case "1%": return "1% Cov A";
					case "2%": return "2% Cov A";
					case "5%": return "5% Cov A";
					default: return "$500";
				}
			}
			else
			{
				switch (Submitted)
				{
					case "$100":
					case "$250":
					case "$500":
						{
							if (ho.State == "SC" && ho.FormType.Contains("DP-3")) return "$500";
							else return "$500 Included";
						}
					case "$1,000": return "$1000";
					case "$2,500": return "$2500";
					case "$5,000":
						{
							if (ho.State == "SC" && ho.FormType.Contains("DP-3")) return "$2500";
							else return "$5000";
						}
					case "1%":
						{
							// The "Cov A" wording on 1% applies only when the form type contains
							// "HO-3".
							if (ho.FormType.Contains("HO-3")) return "1% Cov A";
							else return "1%";
						}
					default:
						{
							if (ho.State == "SC" && ho.FormType.Contains("DP-3")) return "$500";
							else return "$500 Included";
						}
				}
			}
		}
		/// <summary>
		/// $100 is raised to $250. Every answer from $1,000 upward, and 1%, becomes $1000.
		/// </summary>
		private string GetAOPDeductibleHO4(string Submitted)
		{
			switch (Submitted)
			{
				case "$100":
				case "$250": return "$250";
				case "$500": return "$500 Included";
				case "$1,000":
				case "$2,500":
				case "$5,000":
				case "1%": return "$1000";
				default: return "$500 Included";
			}
		}
		/// <summary>
		/// HO-6 is checked before state, so an SC HO-6 uses the first table. SC uses comma
		/// formatting for HO forms but not for DP forms. Elsewhere the small fixed amounts become
		/// percentage options: $500 gives "1% Cov A" and $1,000 gives "2% Cov A". "Excluded" always
		/// returns an empty string.
		/// </summary>
		private string GetWindHailDeductible(string Submitted)
		{
			if (ho.FormType.Contains("HO-6"))
			{
				switch (Submitted)
				{
					case "Excluded": return "";
					case "$500": return "$500";
					case "$1,000": return "$1000";
					case "$2,000":
					case "$2,500": return "$2500";
					// HO-6 caps fixed amounts at $2500.
					case "$5,000": return "$2500";
					case "1%": return "1%";
					case "2%": return "2%";
					case "3%":
					// 4% rounds down to 3% here and in SC, but to 2% in the last branch.
					case "4%": return "3%";
					case "5%":
					case "10%": return "5%";
					default: return "2%";
				}
			}
			else if (ho.State == "SC")
			{
				switch (Submitted)
				{
					case "Excluded": return "";
					case "$500": return "$500";
					case "$1,000":
						{
							if (ho.FormType.Contains("DP")) return "$1000";
							else return "$1,000";
						}
					case "$2,000":
					case "$5,000":
						{
							if (ho.FormType.Contains("DP")) return "$2500";
							else return "$2,500";
						}
					case "1%": return "1% Cov A";
					case "2%": return "2% Cov A";
					case "3%":
					case "4%": return "3% Cov A";
					case "5%":
					case "10%": return "5% Cov A";
					default: return "2% Cov A";
				}
			}
			else
			{
				switch (Submitted)
				{
					case "Excluded": return "";
					case "$500": return "1% Cov A";
					case "$1,000": return "2% Cov A";
					case "$2,000": return "$2500";
					case "$5,000": return "$2500";
					case "1%": return "1% Cov A";
					case "2%":
					case "3%":
					case "4%": return "2% Cov A";
					case "5%":
					case "10%": return "5% Cov A";
					default: return "2% Cov A";
				}
			}
		}
		/// <summary>
		/// In TX and SC, a missing alarm with full or partial sprinklers reports "Sprinkler
		/// System". DP-3 in other states counts only full sprinklers and uses shorter labels.
		/// Everything else ignores sprinklers. The state test comes first, so a TX or SC DP-3 takes
		/// the first branch.
		/// </summary>
		private string GetFireAlarm(string Submitted)
		{
			if (ho.State == "TX" || ho.State == "SC")
			{
				switch (Submitted)
				{
					case "None":
						{
							if (ho.Sprinklers == "Full" || ho.Sprinklers == "Partial") return "Sprinkler System";
							else return "";
						}
					case "Smoke Alarm":
					// A local fire alarm is reported as the smoke alarm option.
					case "Local Fire Alarm": return "Smoke Alarm";
					case "Rep to Central Station": return "Rep to Central Station";
					default:
						{
							if (ho.Sprinklers == "Full" || ho.Sprinklers == "Partial") return "Sprinkler System"; else return "";
						}
				}
			}
			else if (ho.FormType.Contains("DP-3"))
			{
				switch (Submitted)
				{
					case "None":
						{
							if (ho.Sprinklers == "Full") return "Sprinkler";
							else return "";
						}
					case "Smoke Alarm":
					case "Local Fire Alarm": return "Smoke Alarm";
					case "Rep to Central Station": return "Rep Fire/Central Station";
					default:
						{
							if (ho.Sprinklers == "Full") return "Sprinkler";
							else return "";
						}
				}
			}
			else
			{
				switch (Submitted)
				{
					case "None": return "";
					case "Smoke Alarm":
					case "Local Fire Alarm": return "Smoke Alarm";
					case "Rep to Central Station": return "Rep to Central Station";
					default: return "";
				}
			}
		}
		/// <summary>
		/// Only full sprinklers produce a label. Partial and anything else give an empty string.
		/// </summary>
		private string GetSprinklers(string Submiited)
		{
			switch (Submiited)
			{
				case "Full": return "Sprinkler System";
				case "Partial": return "";
				default: return "";
			}
		}
		private string GetBurglarAlarm(string Submitted)
		{
			// Only DP-3 in FL or SC uses the short "Local Alarm" label.
			if (ho.FormType.Contains("DP-3") && (ho.State == "FL" || ho.State == "SC"))
			{
				switch (Submitted)
				{
					case "None": return "";
					case "Local Burglar Alarm": return "Local Alarm";
					case "Rep to Central Station": return "Rep to Central Station";
					default: return "";
				}
			}
			else
			{
				switch (Submitted)
				{
					case "None": return "";
					case "Local Burglar Alarm": return "Local Burglar Alarm";
					case "Rep to Central Station": return "Rep to Central Station";
					default: return "";
				}
			}
		}
		/// <summary>
		/// DP-3 forms take lower-case, pluralized labels. Other forms get the same labels as
		/// GetGatedCommunity. Unknown input gives an empty string.
		/// </summary>
		private string GetGatedCommunityDP3(string Submitted)
		{
			if (ho.FormType.Contains("DP-3"))
			{
				switch (Submitted)
				{
					case "Single Entry": return "Single Entry";
					case "24 hr Security": return "24 hr security";
					case "24 hr Manned Gate": return "24 hr manned gates";
					case "Passkey Gate": return "Passkey gates";
					default: return "";
				}
			}
			else
			{
				switch (Submitted)
				{
					case "Single Entry": return "Single Entry";
					case "24 hr Security": return "24 hr Security";
					case "24 hr Manned Gate": return "24 hr Manned Gate";
					case "Passkey Gate": return "Passkey Gate";
					default: return "";
				}
			}
		}
		private string GetGatedCommunity(string Submitted)
		{
			switch (Submitted)
			{
				case "Single Entry": return "Single Entry";
				case "24 hr Security": return "24 hr Security";
				case "24 hr Manned Gate": return "24 hr Manned Gate";
				case "Passkey Gate": return "Passkey Gate";
				default: return "";
			}
		}
		/// <summary>
		/// "Basic" protection is reported as the site's "Intermediate" option.
		/// </summary>
		private string GetOpeningProtection(string Submitted)
		{
			switch (Submitted)
			{
				case "Unknown or None": return "None";
				case "Basic": return "Intermediate";
				case "Hurricane Protection": return "Hurricane Protection";
				default: return "None";
			}
		}
		/// <summary>
		/// "Structural", "N/A" and anything unlisted all become "Unknown".
		/// </summary>
		private string GetRoofWallConnection(string Submitted)
		{
			switch (Submitted)
			{
				case "Unknown": return "Unknown";
				case "Toe Nails": return "Toe Nails";
				case "Clips": return "Clips";
				case "Single Wraps": return "Single Wraps";
				case "Double Wraps": return "Double Wraps";
				case "Structural":
				case "N/A":
				default: return "Unknown";
			}
		}
		/// <summary>
		/// Both spellings of the reinforced concrete deck map to the full label.
		/// </summary>
		private string GetRoofDeckAttachment(string Submitted)
		{
			switch (Submitted)
			{
				case "Unknown": return "Unknown";
				case "Level A": return "Level A";
				case "Level B": return "Level B";
				case "Level C": return "Level C";
				case "Reinf Concrete Roof Deck":
				case "Reinforced Concrete Roof Deck": return "Reinforced Concrete Roof Deck";
				default: return "Unknown";
			}
		}
		/// <summary>
		/// Unlike GetRoofDeckAttachment, this returns the abbreviated "Reinf Concrete Roof Deck"
		/// label. "Non-FBC" maps to "Unknown".
		/// </summary>
		private string GetRoofCovering(string Submitted)
		{
			switch (Submitted)
			{
				case "Unknown": return "Unknown";
				case "Meets FBC 2001": return "Meets FBC 2001";
				case "Meets FBC 1994": return "Meets FBC 1994";
				case "Reinf Concrete Roof Deck":
				case "Reinforced Concrete Roof Deck": return "Reinf Concrete Roof Deck";
				case "Non-FBC": return "Unknown";
				default: return "Unknown";
			}
		}
		/// <summary>
		/// A numeric answer from 0 to 12 is echoed with a " Months" suffix. A range answer maps to
		/// a single month count, for example "4 - 8 months" gives "6 Months". Anything else, "13"
		/// included, gives "12 Months".
		/// </summary>
		private string GetMonthsOccupiedbyTenant(string Submitted)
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
				case "12": return Submitted + " Months";
				case "9 months or more": return "12 Months";
				case "4 - 8 months": return "6 Months";
				case "0 - 3 months": return "2 Months";
				default: return "12 Months";
			}
		}
		private string GetMonthsOwnerOccupied(string Submitted)
		{
			// Any form type containing "DP" (not just DP-3) with rental usage gets the three
			// rented buckets. Every other combination gets the submitted-style range strings.
			if (ho.FormType.Contains("DP") && ho.UsageType == "Rental")
			{
				switch (Submitted)
				{
					case "0":
					case "1":
					case "2":
					case "3": return "0-3";
					case "4":
					case "5":
					case "6":
					case "7":
					// The middle rented bucket is worded "4 or more (Rented)", not as a closed
					// range.
					case "8": return "4 or more (Rented)";
					case "9":
					case "10":
					case "11":
					case "12": return "9 or more (Rented)";
					case "9 months or more": return "9 or more (Rented)";
					case "4 - 8 months": return "4 or more (Rented)";
					case "0 - 3 months": return "0-3";
					default: return "9 or more (Rented)";
				}
			}
			else
			{
				// Numeric answers are grouped into the same range strings the form submits, so
				// range answers pass through unchanged. Unknown input counts as nine months or
				// more.
				switch (Submitted)
				{
					case "0":
					case "1":
					case "2":
					case "3": return "0 - 3 months";
					case "4":
					case "5":
					case "6":
					case "7":
					case "8": return "4 - 8 months";
					case "9":
					case "10":
					case "11":
					case "12": return "9 months or more";
					case "9 months or more": return "9 months or more";
					case "4 - 8 months": return "4 - 8 months";
					case "0 - 3 months": return "0 - 3 months";
					default: return "9 months or more";
				}
			}
		}
		/// <summary>
		/// Returns a bare month number. Range answers map to 12, 6 or 3, and unknown input to "12".
		/// </summary>
		private string GetMonthsOwnerOccupiedDP3(string Submitted)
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
				case "4 - 8 months": return "6";
				case "0 - 3 months": return "3";
				default: return "12";
			}
		}
	}
}
