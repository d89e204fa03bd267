/*
 * Translates quote answers (dollar amounts, percentages and descriptive choices) into the option
 * text or codes the rating form expects, often varying by ho.State and ho.FormType. Most methods
 * are pure lookups that fall back to a default value for unrecognised input. Deductibles submitted
 * in dollars are turned into a percentage of Coverage A before being bucketed. A few methods also
 * change state: GetHurricaneDeductible appends to addDesc, GetAttachedStructures resets and
 * refills the deckSqFt, screenPorchSqFt and openPorchSqFt fields, and the list overloads of
 * GetGarageType rewrite carport entries' Type in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using CyviRix;
using CyviRix.Automation;
using CyviRix.EllaNia;

namespace CyviRix
{
	public sealed partial class Site_Travelers_Home : WebSitePropertyCarrier, IDisposable
	{
		#region String Conversion Functions

		/// <summary>
		/// Rounds the requested liability amount up to an offered tier. NY gets plain digits and
		/// keeps a 200000 tier, while every other state gets comma-formatted text and sends
		/// "$200,000" to 300,000. For example, "$400,000" becomes 500000 in NY and "500,000"
		/// elsewhere. Unknown input gets the lowest tier.
		/// </summary>
		private string GetCoverageE(string Submitted)
		{
			switch (ho.State)
			{
				case "NY":
					switch (Submitted)
					{
						case "$0":
						case "$100,000":
							return "100000";
						case "$200,000":
							return "200000";
						case "$300,000":
							return "300000";
						case "$400,000":
						case "$500,000":
						case "$1,000,000":
							return "500000";
						default:
							return "100000";
					}
				case "NC":
				case "SC":
				case "AL":
				case "TX":
				case "FL":
				default:
					switch (Submitted)
					{
						case "$0":
						case "$100,000":
							return "100,000";
						case "$200,000":
						case "$300,000":
							return "300,000";
						case "$400,000":
						case "$500,000":
						case "$1,000,000":
							return "500,000";
						default:
							return "100,000";
					}
			}
		}

		/// <summary>
		/// Amounts from $3,000 to $10,000 all collapse to 5,000, and unknown input gets 1,000.
		/// ho.FormType must be non-null because Contains is called on it.
		/// </summary>
		private string GetCoverageF(string Submitted)
		{
			if (ho.FormType.Contains("HO-6"))
			{
				switch (Submitted)
				{
					case "$0":
					case "$1,000":
						return "1,000";
					case "$2,000":
						return "2,000";
					case "$3,000":
					case "$4,000":
					case "$5,000":
					case "$10,000":
						return "5,000";
					default:
						return "1,000";
				}
			}
			else
			{
				switch (Submitted)
				{
					case "$0":
					case "$1,000":
						return "1,000";
					case "$2,000":
						return "2,000";
					case "$3,000":
					case "$4,000":
					case "$5,000":
					case "$10,000":
						return "5,000";
					default:
						return "1,000";
				}
			}
		}

		/// <summary>
		/// "Excluded" returns an empty string, meaning no selection. $500, $1,000, 1% and 2% are
		/// all quoted as 2 PERCENT. Only "1%" adds a note to addDesc, because the quote then
		/// differs from the request, and each such call appends the note again.
		/// </summary>
		private string GetHurricaneDeductible(string Submitted)
		{
			switch (Submitted)
			{
				case "Excluded":
					return "";
				case "$500":
				case "$1,000":
				case "1%":
				case "2%":
					if (Submitted == "1%")
						addDesc += " Quoted with 2% Hurricane Deductible.";
					return "2 PERCENT";
				case "3%":
					return "3 PERCENT";
				case "5%":
					return "5 PERCENT";
				case "10%":
					return "10 PERCENT";
				default:
					return "2 PERCENT";
			}
		}

		/// <summary>
		/// A dollar deductible becomes its percent of Coverage A. For example, "$3,000" against
		/// "$200,000" gives 1.5, which becomes "2%". In TX, 1% is raised to 2%. If Coverage A
		/// parses to zero, double division gives Infinity or NaN, and both fall through to "5%". A
		/// 10% request is capped at "5%".
		/// </summary>
		private string GetWindHailDeductible(string Submitted, string CovA)
		{
			switch (ho.State)
			{
				case "NC":
				case "SC":
				case "AL":
				case "TX":
				case "FL":
					if (!string.IsNullOrEmpty(Submitted) && Submitted.Contains("$"))
					{
						double val = Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / Convert.ToDouble(CF.GetNumbersOnly(CovA)) * 100;
						if (val <= 1)
						{
							if (ho.State == "TX")
								return "2%";
							return "1%";
						}
						if (val <= 2)
							return "2%";
						if (val <= 3)
							return "3%";
						if (val <= 4)
							return "4%";
						return "5%";
					}
					else
					{
						switch (Submitted)
						{
							case "Excluded":
								return "";
							case "1%":
								if (ho.State == "TX")
									return "2%";
								return "1%";
							case "2%":
								return "2%";
							case "3%":
								return "3%";
							case "4%":
								return "4%";
							case "5%":
							case "10%":
								return "5%";
							default:
								return "2%";
						}
					}
				// TN uses flat dollar deductibles with no percent conversion, and anything other
				// than $2,500 becomes 5,000.
				case "TN":
					switch (Submitted)
					{
						case "$2,500":
							return "2,500";
						case "$5,000":
							return "5,000";
						default:
							return "5,000";
					}
				default:
					if (!string.IsNullOrEmpty(Submitted) && Submitted.Contains("$"))
					{
						double val = Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / Convert.ToDouble(CF.GetNumbersOnly(CovA)) * 100;
						if (val <= 1)
						{
							if (ho.State == "TX")
								return "2%";
							return "1%";
						}
						if (val <= 2)
							return "2%";
						if (val <= 3)
							return "3%";
						if (val <= 4)
							return "4%";
						return "5%";
					}
					else
					{
						switch (Submitted)
						{
							case "Excluded":
								return "";
							case "1%":
								if (ho.State == "TX")
									return "2%";
								return "1%";
							case "2%":
								return "2%";
							case "3%":
								return "3%";
							case "4%":
								return "4%";
							case "5%":
							case "10%":
								return "5%";
							default:
								return "2%";
						}
					}
			}
		}

		/// <summary>
		/// Returns bare numbers without a percent sign, in three buckets: up to 3, up to 5, and
		/// above 5. For example, "$12,500" of "$250,000" is exactly 5, so it returns "5". Percent
		/// requests from 1% to 4% are raised to "3".
		/// </summary>
		private string GetSpecialHurricaneDeductible(string Submitted, string CovA)
		{
			if (!string.IsNullOrEmpty(Submitted) && Submitted.Contains("$"))
			{
				double val = Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / Convert.ToDouble(CF.GetNumbersOnly(CovA)) * 100;
				if (val <= 3)
					return "3";
				else if (val <= 5)
					return "5";
				else
					return "10";
			}
			else
			{
				switch (Submitted)
				{
					case "Excluded":
						return "";
					case "1%":
					case "2%":
					case "3%":
					case "4%":
						return "3";
					case "5%":
						return "5";
					case "10%":
						return "10";
				}
				return "3";
			}
		}

		/// <summary>
		/// The 2% and 5% requests both become "2%". Small dollar amounts are raised to 1,000, or to
		/// 500 in NC.
		/// </summary>
		private string GetAOPDeductible(string Submitted, string covA)
		{
			switch (Submitted)
			{
				case "1%": return "1%";
				case "2%":
				case "5%": return "2%";
				case "$100":
				case "$250":
				case "$500":
					if (ho.State == "NC")
						return "500";
					return "1,000";
				case "$1,000": return "1,000";
				case "$2,500": return "2,500";
				case "$5,000": return "5,000";
				default: return "1,000";
			}
		}

		/// <summary>
		/// A 5% request is rounded up to the 10 percent option, and unknown input is treated like
		/// "No Coverage".
		/// </summary>
		private string GetEarthquakeDeductible(string Submitted)
		{
			switch (Submitted)
			{
				case "No Coverage": return "";
				case "5%": case "10%": return "10 Percent Eq - Include Mv";
				case "15%": return "15 Percent Eq - Include Mv";
				case "20%": return "20 Percent Eq - Include Mv";
				case "25%": return "25 Percent Eq - Include Mv";
				default: return "";
			}
		}

		/// <summary>
		/// NC and NY take the option text, and the other states take short codes. Unknown input
		/// gets the no-alarm value.
		/// </summary>
		private string GetBurglarAlarm(string Submitted)
		{
			switch (ho.State)
			{
				case "NC":
				case "NY":
					switch (Submitted)
					{
						case "None": return "";
						case "Rep to Central Station": return "Central";
						case "Local Burglar Alarm": return "Local";
						default: return "";
					}
				case "FL":
				case "SC":
				default:
					switch (Submitted)
					{
						case "None": return "N";
						case "Rep to Central Station": return "CN";
						case "Local Burglar Alarm": return "LO";
						default: return "N";
					}
			}
		}

		/// <summary>
		/// A smoke alarm is treated the same as a local fire alarm.
		/// </summary>
		private string GetFireAlarm(string Submitted)
		{
			switch (ho.State)
			{
				case "NC":
				case "NY":
					switch (Submitted)
					{
						case "None": return "";
						case "Smoke Alarm": return "Local";
						case "Rep to Central Station": return "Central";
						case "Local Fire Alarm": return "Local";
						default: return "";
					}
				case "SC":
				case "FL":
				default:
					switch (Submitted)
					{
						case "None": return "NO";
						case "Smoke Alarm": return "LO";
						case "Rep to Central Station": return "CN";
						case "Local Fire Alarm": return "LO";
						default: return "NO";
					}
			}
		}

		/// <summary>
		/// In NC and NY only "Full" yields a value. Elsewhere, partial sprinklers count as present
		/// ("1").
		/// </summary>
		private string GetSprinklers(string Submitted)
		{
			switch (ho.State)
			{
				case "NC":
				case "NY":
					switch (Submitted)
					{
						case "None":
						case "Partial": return "";
						case "Full": return "Sprinkler in all living areas";
						default: return "";
					}
				case "SC":
				case "AL":
				case "TX":
				case "FL":
				default:
					switch (Submitted)
					{
						case "None": return "0";
						case "Partial": return "1";
						case "Full": return "1";
						default: return "0";
					}
			}
		}

		/// <summary>
		/// Distances collapse to representative numbers, 500 for within 1000 feet and 1001 for
		/// beyond. Empty input is treated as within.
		/// </summary>
		private string GetFireHydrant(string Submitted)
		{
			switch (Submitted)
			{
				case "":
				case "Within 1000 Feet": return "500";
				case "More than 1000 Feet": return "1001";
				default: return "500";
			}
		}

		private string GetGatedCommunity(string Submitted)
		{
			switch (Submitted)
			{
				case "No": return "";
				case "24 hr Security":
				case "24 hr Manned Gate": return "Self enclosed with guard";
				case "Single Entry":
				case "Passkey Gate": return "Limited access - guard at gate";
				default: return "";
			}
		}

		/// <summary>
		/// A 10% request or any unknown value yields no selection. Otherwise 25% and 50% become
		/// 25%, or "15 Percent" in NC.
		/// </summary>
		private string GetAdditionalLawAndOrd(string Submitted)
		{
			switch (Submitted)
			{
				case "10%": return "";
				case "25%":
				case "50%":
					if (ho.State == "AL" && !ho.FormType.Contains("HO-6"))
						return "25%";
					if (ho.State == "NC")
						return "15 Percent";
					return "25%";
				default: return "";
			}
		}

		/// <summary>
		/// Requests below 5,000 are raised to 5,000, and $30,000 is lowered to 25,000.
		/// </summary>
		private string GetWaterBackupAmount(string Submitted)
		{
			switch (Submitted)
			{
				case "": case "$2,000":  case "$5,000":  return "5,000";
				case "$10,000":  return "10,000";
				case "$15,000":  return "15,000";
				case "$20,000":  return "20,000";
				case "$25,000":  case "$30,000":  return "25,000";
				case "$50,000":  return "50,000";
				default: return "5,000";
			}
		}

		/// <summary>
		/// Half-bay counts round up, so "1.5" gives "2", and anything from 4.5 to 8.5 gives "5+".
		/// </summary>
		private string GetGarageSize(string Submitted)
		{
			switch (Submitted)
			{
				case "1": return "1";
				case "1.5": case "2": return "2";
				case "2.5": case "3": return "3";
				case "3.5": case "4": return "4";
				case "4.5": case "5": case "5.5": case "6": case "6.5": case "7": case "7.5": case "8": case "8.5": return "5+";
				default: return "1";
			}
		}

		/// <summary>
		/// Adds up the capacities; an entry that throws while parsing is skipped by the empty
		/// catch. The total is matched as text produced by ToString, so a culture with a comma
		/// decimal separator turns 2.5 into "2,5", which falls to the default. A total of 0 (such
		/// as an empty list) or above 8.5 also gives "1". Example: 2 + 2.5 = 4.5, which gives "5+".
		/// </summary>
		private string GetGarageSize(List<Garages> GarList)
		{
			double size = 0;
			foreach (Garages gar in GarList)
			{
				try
				{
					size = size + CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(gar.Capacity));
				}
				catch
				{
				}
			}

			switch (size.ToString())
			{
				case "1": return "1";
				case "1.5": case "2": return "2";
				case "2.5": case "3": return "3";
				case "3.5": case "4": return "4";
				case "4.5": case "5": case "5.5": case "6": case "6.5": case "7": case "7.5": case "8": case "8.5": return "5+";
				default: return "1";
			}
		}

		/// <summary>
		/// Unlike GetGarageSize, half-bays round down here (2.5 gives "2"), and an unmatched total,
		/// including 0, returns an empty string instead of "1".
		/// </summary>
		private string GetGarageSizeSC(List<Garages> GarList)
		{
			double size = 0;
			foreach (Garages gar in GarList)
			{
				try
				{
					size = size + CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(gar.Capacity));
				}
				catch
				{
				}
			}

			switch (size.ToString())
			{
				case "1": case "1.5": return "1";
				case "2": case "2.5": return "2";
				case "3": case "3.5": return "3";
				case "4": case "4.5": return "4";
				case "5": case "5.5": case "6": case "6.5": case "7": case "7.5": case "8": case "8.5": return "5+";
				default: return "";
			}
		}

		/// <summary>
		/// Any text containing "Carport" wins over the other choices. Submitted must be non-null.
		/// </summary>
		private string GetGarageType(string Submitted)
		{
			if (Submitted.Contains("Carport"))
				return "Carport";
			else
			{
				switch (Submitted)
				{
					case "Attached": return "Attached";
					case "Detached": return "Detached";
					case "Detached w/ Living Area Above": return "Detached";
					case "Built in": return "Built-in";
					default: return "None";
				}
			}
		}

		/// <summary>
		/// Takes the type of the garage with the largest SquareFeet, and only a strictly larger
		/// footage replaces the current choice. Detached and carport are accepted only while no
		/// type has been set, and they reset size to 0 so that any later garage with positive
		/// footage overrides them. Example: Detached 600 then Attached 400 ends as Attached.
		/// </summary>
		private string GetGarageType(List<Garages> GarList)
		{
			int size = 0;
			string type = "";

			foreach (Garages gar in GarList)
			{
				if (!string.IsNullOrEmpty(gar.Type) && gar.Type.Contains("Carport"))
				{
					// Changes the caller's Garages object, so later readers of gar.Type see
					// "Carport".
					gar.Type = "Carport";
				}

				int SqFt = CF.ConvertStringToInteger(gar.SquareFeet);
				if (SqFt > size)
				{
					size = SqFt;
					switch (gar.Type)
					{
						case "Attached": type = "Attached"; break;
						case "Detached":
						case "Detached w/ Living Area Above":
							if (type == "")
							{
								type = "Detached";
								size = 0;
							}
							break;
						// SC maps built-in garages to Attached here.
						case "Built in":
							if (ho.State == "SC")
							{
								type = "Attached";
							}
							else
							{
								type = "Built-in";
							}
							break;
						case "Carport":
							if (type == "")
							{
								type = "Carport";
								size = 0;
							}
							break;
					}
				}
			}

			// "None" results when no garage had positive footage or no type was recognised.
			if (string.IsNullOrWhiteSpace(type))
				type = "None";

			return type;
		}

		/// <summary>
		/// In this variant, Detached replaces the current choice whenever its footage is larger and
		/// does not reset size, and "Built in" stays "Built-in".
		/// </summary>
		private string GetGarageTypeSC(List<Garages> GarList)
		{
			int size = 0;
			string type = "";

			foreach (Garages gar in GarList)
			{
				if (!string.IsNullOrEmpty(gar.Type) && gar.Type.Contains("Carport"))
				{
					gar.Type = "Carport";
				}

				int SqFt = CF.ConvertStringToInteger(gar.SquareFeet);
				if (SqFt > size)
				{
					size = SqFt;
					switch (gar.Type)
					{
						case "Attached": type = "Attached"; break;
						case "Detached":
						case "Detached w/ Living Area Above":
							type = "Detached";
							break;
						case "Built in": type = "Built-in"; break;
						case "Carport":
							if (type == "")
							{
								type = "Carport";
								size = 0;
							}
							break;
					}
				}
			}

			if (string.IsNullOrWhiteSpace(type))
				type = "None";

			return type;
		}

		/// <summary>
		/// Turns a kitchen grade into an index from 0 to 3, with basic and builders grade sharing
		/// 0.
		/// </summary>
		private int GetKitchens(string Submitted)
		{
			switch (Submitted)
			{
				case "Basic":
				case "Builders Grade":
					return 0;
				case "Semi Custom": return 1;
				case "Custom": return 2;
				case "Designer": return 3;
				default: return 0;
			}
		}

		/// <summary>
		/// Bi-Level counts as 2 stories and Tri-Level as 3. Unlisted values such as "3.5" give "1".
		/// </summary>
		private string GetStyle(string Submitted)
		{
			switch (Submitted)
			{
				case "1": return "1";
				case "1.5": return "1.5";
				case "2": case "Bi-Level": return "2";
				case "2.5": return "2.5";
				case "3": case "Tri-Level": return "3";
				case "4": return "4+";
				default: return "1";
			}
		}

		private int GetFullBath(string Submitted)
		{
			switch (Submitted)
			{
				case "Full Basic":
				case "Full Builders Grade":
					return 0;
				case "Full Semi Custom": return 1;
				case "Full Custom": return 2;
				case "Full Designer": return 3;
				default: return 0;
			}
		}

		/// <summary>
		/// Half and three-quarter baths share one grade scale.
		/// </summary>
		private int GetHalfBath(string Submitted)
		{
			switch (Submitted)
			{
				case "Half Basic":
				case "Three-Quarter Basic":
				case "Three-Quarter Builders Grade":
				case "Half Builders Grade":
					return 0;
				case "Half Semi Custom":
				case "Three-Quarter Semi Custom": return 1;
				case "Half Custom":
				case "Three-Quarter Custom": return 2;
				case "Half Designer":
				case "Three-Quarter Designer": return 3;
				default: return 0;
			}
		}

		/// <summary>
		/// Submitted holds items separated by '*', each written as "description,sqft". Example:
		/// "Open Porch,120*Deck,200*Screen Porch,80" gives open 120, deck 200 and screen 80.
		/// Submitted must be non-null.
		/// </summary>
		private void GetAttachedStructures(string Submitted)
		{
			// The totals are reset first so that repeated calls don't accumulate.
			deckSqFt = 0;
			screenPorchSqFt = 0;
			openPorchSqFt = 0;

			string[] strTemp = Submitted.Split(new char[] { '*' });
			foreach (string item in strTemp)
			{
				string[] attach = item.Split(new char[] { ',' });
				int sqft = 0;
				// An item without a comma adds 0 square feet.
				if (attach.Length > 1)
				{
					sqft = CF.ConvertStringToInteger(CF.GetNumbersOnly(attach[1]));
				}

				if (item.Contains("Porch"))
				{
					if (item.Contains("Open"))
					{
						openPorchSqFt = openPorchSqFt + sqft;
					}
					else
					{
						screenPorchSqFt = screenPorchSqFt + sqft;
					}
				}
				else if (item.Contains("Deck"))
				{
					deckSqFt = deckSqFt + sqft;
				}
			}
		}

		private string GetAttachedStructuresSquareFeet(int SquareFeet)
		{
			switch (ho.State)
			{
				case "NC":
				case "SC":
				case "FL":
				case "AL":
				case "TX":
				default:
					// Every state uses the same buckets. For example, 150 gives "Medium". Only
					// exactly 0 gives an empty string, since negative values fall into Small.
					if (SquareFeet == 0) return "";
					else if (SquareFeet <= 100) return "Small (1 to 100 sq ft)";
					else if (SquareFeet <= 200) return "Medium (101 to 200 sq ft)";
					else if (SquareFeet <= 300) return "Large (201 to 300 sq ft)";
					else if (SquareFeet > 300) return "Extra Large (more than 300 sq ft)";
					else return "";
			}
		}

		#endregion
	}
}
