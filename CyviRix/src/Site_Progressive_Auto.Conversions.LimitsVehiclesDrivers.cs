/*
 * Translates a quote's submitted answers into the exact option texts or codes that another step
 * expects. The answers cover liability and uninsured-motorist limits, prior coverage, vehicle
 * equipment, driver details, education, dwelling type and enrollment. Almost every method is a
 * switch table from a submitted string to an output string, and unmatched input takes a fallback
 * in the default branch rather than throwing. The coverage methods branch first on the shared
 * state field, and several read other instance fields (bodilyInjury, uninsuredMotorist, autosList,
 * driversList, autoPolicy), so their output reflects whatever those fields hold at the time of the
 * call. Limits are compared as exact strings, so a value spelled differently from the cases falls
 * to the default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using OpenQA.Selenium.Support.UI;
using OpenQA.Selenium;

namespace CyviRix
{
	public sealed partial class Site_Progressive_Auto : Automation.WebSiteAutoCarrier, IDisposable
	{
		#region Special Functions
		/// <summary>
		/// Returns the uninsured-motorist option text for the current state. GA, NJ and TX key off
		/// the submitted UM limit, SC keys off the bodilyInjury field, and every other state keys
		/// off the bodilyInjuryPD argument. In GA stacking picks "Added On" over "Reduced", and
		/// only the final branch appends a stacking suffix.
		/// </summary>
		string GetUninsuredMotorist(string Submitted, bool Stacked, string bodilyInjuryPD)
		{
			// In GA every limit below 50/100 collapses to the 25/50 option, and both "No Coverage"
			// and any unlisted value give "None".
			if (state == "GA")
			{
				switch (Submitted)
				{
					case "No Coverage":
						return "None";

					case ("10/20"):
					case ("15/30"):
					case ("25/50"):
						// A submitted 15/30 becomes "25/50 Added On" when stacked and "25/50
						// Reduced" when not.
						return (Stacked) ? "25/50 Added On" : "25/50 Reduced";

					case ("50/100"):
					case ("100/300"):
					case ("250/500"):
					case ("500/500"):
					case ("50 CSL"):
					case ("100 CSL"):
					case ("300 CSL"):
					case ("500 CSL"):
						// Every GA limit of 50/100 or higher, split or CSL, comes back as the
						// 50/100 option, "Added On" when stacked and "Reduced" when not.
						return (Stacked) ? "50/100 Added On" : "50/100 Reduced";

					default:
						return "None";

				}
			}
			else if (state == "NJ")
			{
				// In NJ every label carries the "No Limitation on Lawsuit" suffix. Values below
				// 15/30 are raised to 15/30, 500/500 drops to 250/500, and every CSL or unknown
				// value falls to 25/50.
				switch (Submitted)
				{
					case "No Coverage":
					case ("10/20"):
					case ("15/30"):
						return "15/30 - No Limitation on Lawsuit";

					case ("25/50"):
						return "25/50 - No Limitation on Lawsuit";

					case ("50/100"):
						return "50/100 - No Limitation on Lawsuit";

					case ("100/300"):
						return "100/300 - No Limitation on Lawsuit";

					case ("250/500"):
					case ("500/500"):
						return "250/500 - No Limitation on Lawsuit";

					case ("50 CSL"):
					case ("100 CSL"):
					case ("300 CSL"):
					case ("500 CSL"):
						return "25/50 - No Limitation on Lawsuit";

					default:
						return "25/50 - No Limitation on Lawsuit";
				}
			}
			else if (state == "SC")
			{
				// In SC the result is capped by the tier held in the bodilyInjury field, and the
				// submitted UM limit only picks a tier at or below it. Example: with bodilyInjury
				// "300 CSL", Submitted "100/300" gives "100/300/100", while Submitted "1000/1000"
				// falls to the default and gives "300 CSL".
				switch (bodilyInjury)
				{
					case "None":
						return "None";

					case "25/50/25":
						return "25/50/25";

					case ("50/100/25"):
					case ("50/100/50"):
						// An empty Submitted is listed with the low limits, so a missing UM answer
						// here maps to 25/50/25 rather than to the default of 50/100/25.
						switch (Submitted)
						{
							case "":
							case ("No Coverage"):
							case ("10/20"):
							case ("15/30"):
							case ("25/25"):
							case ("25/50"):
								return "25/50/25";

							default:
								return "50/100/25";
						}

					case "100/300/50":
						switch (Submitted)
						{
							case "":
							case ("No Coverage"):
							case ("10/20"):
							case ("15/30"):
							case ("25/25"):
							case ("25/50"):
								return "25/50/25";

							case ("50/50"):
							case ("50/100"):
								return "50/100/25";

							default:
								return "100/300/50";
						}

					case "100/300/100":
						switch (Submitted)
						{
							case "":
							case ("No Coverage"):
							case ("10/20"):
							case ("15/30"):
							case ("25/25"):
							case ("25/50"):
								return "25/50/25";

							case ("50/50"):
							case ("50/100"):
								return "50/100/25";

							default:
								return "100/300/100";
						}

					case "250/500/100":
						switch (Submitted)
						{
							case "":
							case ("No Coverage"):
							case ("10/20"):
							case ("15/30"):
							case ("25/25"):
							case ("25/50"):
								return "25/50/25";

							case ("50/50"):
							case ("50/100"):
								return "50/100/25";

							case ("100/100"):
							case ("100/300"):
								return "100/300/100";

							default:
								return "250/500/100";
						}

					case "100 CSL":
						switch (Submitted)
						{
							case "":
							case ("No Coverage"):
							case ("10/20"):
							case ("15/30"):
							case ("25/25"):
							case ("25/50"):
								return "25/50/25";

							// Under the 100 CSL tier, and under 500 CSL below, the 50/100 step is
							// "50/100/50". The split tiers and 300 CSL use "50/100/25" instead.
							case ("50/50"):
							case ("50/100"):
								return "50/100/50";

							default:
								return "100 CSL";
						}

					case "300 CSL":
						switch (Submitted)
						{
							case "":
							case ("No Coverage"):
							case ("10/20"):
							case ("15/30"):
							case ("25/25"):
							case ("25/50"):
								return "25/50/25";

							case ("50/50"):
							case ("50/100"):
								return "50/100/25";

							case ("100/100"):
							case ("100/300"):
								return "100/300/100";

							case ("50 CSL"):
							case ("100 CSL"):
								return "100 CSL";

							default:
								return "300 CSL";
						}

					case "500 CSL":
						switch (Submitted)
						{
							case "":
							case ("No Coverage"):
							case ("10/20"):
							case ("15/30"):
							case ("25/25"):
							case ("25/50"):
								return "25/50/25";

							case ("50/50"):
							case ("50/100"):
								return "50/100/50";

							case ("100/100"):
							case ("100/300"):
								return "100/300/100";

							case ("250/250"):
							case ("250/500"):
							case ("300/300"):
							case ("500/500"):
							case ("1000/1000"):
								return "250/500/100";

							case ("50 CSL"):
							case ("100 CSL"):
								return "100 CSL";

							case ("300 CSL"):
								return "300 CSL";

							case ("500 CSL"):
							case ("500 CSL500/500"):
								return "500 CSL";

							// Under 500 CSL the default is 25/50/25, not the tier itself as in the
							// other SC tiers. Only the values listed above can reach a higher
							// option.
							default:
								return "25/50/25";
						}

					// An unlisted bodilyInjury value in SC gives 25/50/25 whatever was submitted.
					default:
						return "25/50/25";
				}
			}
			else if (state == "TX")
			{
				// In TX split limits pass through unchanged and 500/500 drops to 250/500. An
				// unknown value gives an empty string.
				switch (Submitted)
				{
					case "No Coverage":
						return "None";

					case "30/60":
						return "30/60";

					case "50/100":
						return "50/100";

					case ("100/300"):
						return "100/300";

					case ("250/500"):
					case ("500/500"):
						return "250/500";

					// A CSL UM is only offered when the bodilyInjury field is itself a CSL.
					// Otherwise it falls back to a split limit of similar size. Example: Submitted
					// "300 CSL" with bodilyInjury "100/300/50" gives "100/300".
					case ("50 CSL"):
					case ("100 CSL"):
						return bodilyInjury.Contains("CSL") ? "100 CSL" : "100/300";

					case "300 CSL":
						return bodilyInjury.Contains("CSL") ? "300 CSL" : "100/300";

					case "500 CSL":
						return bodilyInjury.Contains("CSL") ? "500 CSL" : "250/500";

					default:
						return "";
				}
			}
			else
			{
				// bedrock collects the base limit before the stacking suffix is added. Under split
				// tiers it is the submitted UM limit, raised to an offered step (15/30 becomes
				// 25/50) and capped at the split named in bodilyInjuryPD. Any unlisted Submitted
				// value takes that cap.
				string bedrock = "";
				switch (bodilyInjuryPD)
				{
					case ("10/20/10"):
					case ("10/20/25"):
						switch (Submitted)
						{
							case "No Coverage":
								bedrock = "None";
								break;

							case ("10/20"):
								bedrock = "10/20";
								break;

							case ("15/30"):
								bedrock = "10/20";
								break;

							case ("25/50"):
								bedrock = "10/20";
								break;

							case ("50/100"):
								bedrock = "10/20";
								break;

							case ("100/300"):
								bedrock = "10/20";
								break;

							case ("250/500"):
								bedrock = "10/20";
								break;

							case ("500/500"):
								bedrock = "10/20";
								break;

							case ("50 CSL"):
								bedrock = "10/20";
								break;

							case ("100 CSL"):
								bedrock = "10/20";
								break;

							case ("300 CSL"):
								bedrock = "10/20";
								break;

							case ("500 CSL"):
								bedrock = "10/20";
								break;

							default:
								bedrock = "10/20";
								break;
						}
						break;

					// Under a 25/50 tier a 10/20 UM stays 10/20, while 15/30 and everything above
					// become 25/50.
					case ("25/50/10"):
					case ("25/50/25"):
					case ("25/50/50"):
						switch (Submitted)
						{
							case "No Coverage":
								bedrock = "None";
								break;

							case ("10/20"):
								bedrock = "10/20";
								break;

							case ("15/30"):
								bedrock = "25/50";
								break;

							case ("25/50"):
								bedrock = "25/50";
								break;

							case ("50/100"):
								bedrock = "25/50";
								break;

							case ("100/300"):
								bedrock = "25/50";
								break;

							case ("250/500"):
								bedrock = "25/50";
								break;

							case ("500/500"):
								bedrock = "25/50";
								break;

							case ("50 CSL"):
								bedrock = "25/50";
								break;

							case ("100 CSL"):
								bedrock = "25/50";
								break;

							case ("300 CSL"):
								bedrock = "25/50";
								break;

							case ("500 CSL"):
								bedrock = "25/50";
								break;

							default:
								bedrock = "25/50";
								break;
						}
						break;

					// Example: bodilyInjuryPD "50/100/25", Submitted "100/300" and Stacked false
					// give bedrock "50/100" and the result "50/100 Non-Stacked".
					case ("50/100/25"):
					case ("50/100/50"):
					case ("50/100/100"):
						switch (Submitted)
						{
							case "No Coverage":
								bedrock = "None";
								break;

							case ("10/20"):
								bedrock = "10/20";
								break;

							case ("15/30"):
								bedrock = "25/50";
								break;

							case ("25/50"):
								bedrock = "25/50";
								break;

							case ("50/100"):
								bedrock = "50/100";
								break;

							case ("100/300"):
								bedrock = "50/100";
								break;

							case ("250/500"):
								bedrock = "50/100";
								break;

							case ("500/500"):
								bedrock = "50/100";
								break;

							case ("50 CSL"):
								bedrock = "50/100";
								break;

							case ("100 CSL"):
								bedrock = "50/100";
								break;

							case ("300 CSL"):
								bedrock = "50/100";
								break;

							case ("500 CSL"):
								bedrock = "50/100";
								break;

							default:
								bedrock = "50/100";
								break;
						}
						break;

					case ("100/300/50"):
					case ("100/300/100"):
						switch (Submitted)
						{
							case "No Coverage":
								bedrock = "None";
								break;

							case ("10/20"):
								bedrock = "10/20";
								break;

							case ("15/30"):
								bedrock = "25/50";
								break;

							case ("25/50"):
								bedrock = "25/50";
								break;

							case ("50/100"):
								bedrock = "50/100";
								break;

							case ("100/300"):
								bedrock = "100/300";
								break;

							case ("250/500"):
								bedrock = "100/300";
								break;

							case ("500/500"):
								bedrock = "100/300";
								break;

							case ("50 CSL"):
								bedrock = "100/300";
								break;

							case ("100 CSL"):
								bedrock = "100/300";
								break;

							case ("300 CSL"):
								bedrock = "100/300";
								break;

							case ("500 CSL"):
								bedrock = "100/300";
								break;

							default:
								bedrock = "100/300";
								break;
						}
						break;

					case "250/500/100":
						switch (Submitted)
						{
							case "No Coverage":
								bedrock = "None";
								break;

							case ("10/20"):
								bedrock = "10/20";
								break;

							case ("15/30"):
								bedrock = "25/50";
								break;

							case ("25/50"):
								bedrock = "25/50";
								break;

							case ("50/100"):
								bedrock = "50/100";
								break;

							case ("100/300"):
								bedrock = "100/300";
								break;

							case ("250/500"):
								bedrock = "250/500";
								break;

							case ("500/500"):
								bedrock = "250/500";
								break;

							case ("50 CSL"):
								bedrock = "250/500";
								break;

							case ("100 CSL"):
								bedrock = "250/500";
								break;

							case ("300 CSL"):
								bedrock = "250/500";
								break;

							case ("500 CSL"):
								bedrock = "250/500";
								break;

							default:
								bedrock = "250/500";
								break;
						}
						break;

					// Under a 500 CSL tier every value except "No Coverage" becomes 500 CSL, even
					// a low split such as 10/20.
					case "500 CSL":
						switch (Submitted)
						{
							case "No Coverage":
								bedrock = "None";
								break;

							case ("10/20"):
								bedrock = "500 CSL";
								break;

							case ("15/30"):
								bedrock = "500 CSL";
								break;

							case ("25/50"):
								bedrock = "500 CSL";
								break;

							case ("50/100"):
								bedrock = "500 CSL";
								break;

							case ("100/300"):
								bedrock = "500 CSL";
								break;

							case ("250/500"):
								bedrock = "500 CSL";
								break;

							case ("500/500"):
								bedrock = "500 CSL";
								break;

							case ("50 CSL"):
								bedrock = "500 CSL";
								break;

							case ("100 CSL"):
								bedrock = "500 CSL";
								break;

							case ("300 CSL"):
								bedrock = "500 CSL";
								break;

							case ("500 CSL"):
								bedrock = "500 CSL";
								break;

							default:
								bedrock = "500 CSL";
								break;
						}
						break;
				}

				// Only "None" is returned bare, and every other base gets " Stacked" or "
				// Non-Stacked". A bodilyInjuryPD value not listed above leaves bedrock empty, so
				// the result is the suffix alone.
				if (bedrock == "None")
					return bedrock;
				else if (Stacked)
					return bedrock + " Stacked";
				else
					return bedrock + " Non-Stacked";
			}
		}

		/// <summary>
		/// Builds one policy-wide uninsured-motorist property-damage option from the per-vehicle
		/// values in the autosList field. GA keeps the smallest deductible, while NJ and TX keep
		/// the largest limit.
		/// </summary>
		string GetUninsuredMotoristPropertyDamage(List<Auto> AutoList)
		{
			// umpd holds the running combined value, and 0 means no vehicle has matched yet. This
			// is why the GA branch also overwrites it when it is 0.
			int umpd = 0;
			if (state == "GA")
			{
				// GA returns an empty string when the uninsuredMotorist field is "None", so the
				// result depends on that field being set before this call.
				if (uninsuredMotorist == "None")
				{
					return "";
				}
				else
				{
					foreach (Auto Item in autosList)
					{
						// Deductibles of 100, 200 and 250 all count as 250, and the smallest
						// across vehicles wins. Example: vehicles with 1000 and 500 give 500.
						// Unlisted deductibles are skipped.
						switch (Item.UMPDDed)
						{
							case ("100"):
							case ("200"):
							case ("250"):
								if (umpd > 250 || umpd == 0) umpd = 250;
								break;

							case ("500"):
								if (umpd > 500 || umpd == 0) umpd = 500;
								break;

							case ("1000"):
								if (umpd > 1000 || umpd == 0) umpd = 1000;
								break;
						}
					}

					string stumpd = umpd.ToString();
					// 1000 is written with a thousands separator. If no vehicle matched, umpd is
					// still 0 and the text defaults to 250. Example: umpd 500 unstacked gives "25
					// Reduced w/$500 Ded", and the stacking choice comes from
					// autoPolicy.StackedCoverage.
					if (stumpd == "1000") stumpd = "1,000"; else if (stumpd == "0") stumpd = "250";
					return (autoPolicy.StackedCoverage) ? "25 Added On w/$" + stumpd + " Ded" : "25 Reduced w/$" + stumpd + " Ded";
				}
			}
			else if (state == "NJ")
			{
				foreach (Auto Item in autosList)
				{
					// In NJ dollar limits become labels in thousands and the largest across
					// vehicles is kept, with a 7500 limit shown as 5. With no vehicles or no
					// recognised limit the result is "0 w/$500 Ded".
					switch (Item.UMPDLimit)
					{
						case ("7500"):
							if (umpd < 5)
							{
								umpd = 5;
							}
							break;

						case ("10000"):
							if (umpd < 10)
							{
								umpd = 10;
							}
							break;

						case ("15000"):
						case ("20000"):
						case ("25000"):
							if (umpd < 25)
							{
								umpd = 25;
							}
							break;

						case ("50000"):
							if (umpd < 50)
							{
								umpd = 50;
							}
							break;

						case ("100000"):
						case ("200000"):
							// 100 is the highest label in this table, so assigning it without a
							// comparison still keeps the maximum.
							umpd = 100;
							break;

						default:
							// An unrecognised limit keeps the running value, so the largest
							// recognised limit still wins whatever the order of vehicles.
							umpd = Math.Max(umpd, 0);
							break;
					}
				}

				return umpd + " w/$500 Ded";
			}
			else if (state == "TX")
			{
				foreach (Auto Item in autosList)
				{
					// In TX limits from 7500 through 25000 all show as 25, and the largest across
					// vehicles is kept.
					switch (Item.UMPDLimit)
					{
						case ("7500"):
						case ("10000"):
						case ("15000"):
						case ("20000"):
						case ("25000"):
							if (umpd < 25)
							{
								umpd = 25;
							}
							break;

						case ("50000"):
							if (umpd < 50)
							{
								umpd = 50;
							}
							break;

						case ("100000"):
						case ("200000"):
							umpd = 100;
							break;

						// Any vehicle with an unlisted limit, blank included, ends the loop at
						// once and makes the whole answer "None", even if earlier vehicles
						// matched.
						default:
							return "None";
					}
				}

				return umpd + " w/$250 Ded";
			}
			else
			{
				// Other states get the starting value, "0".
				return umpd.ToString();
			}
		}

		/// <summary>
		/// Maps a bodily injury split or CSL plus a property-damage amount to a combined BI/PD
		/// option for the current state. PD is compared as a string against "State Minimum" and a
		/// few amounts. Otherwise the value CF.ConvertStringToInteger returns for it is compared
		/// with 25000 and 50000 thresholds.
		/// </summary>
		string GetBodilyInjury(string BI, string PD)
		{
			// A blank PD is treated as "State Minimum", so the "State Minimum" tests below catch
			// it and pick the lowest PD step.
			if (String.IsNullOrWhiteSpace(PD)) PD = "State Minimum";
			if (state == "NJ")
			{
				// NJ ignores PD entirely. Every label carries the lawsuit option, and anything
				// below 15/30 or unknown becomes 15/30.
				switch (BI)
				{
					case "No Coverage":
						return "15/30 - No Limitation on Lawsuit";
					case "10/20":
						return "15/30 - No Limitation on Lawsuit";
					case "15/30":
						return "15/30 - No Limitation on Lawsuit";
					case "25/50":
						return "25/50 - No Limitation on Lawsuit";
					case "50/100":
						return "50/100 - No Limitation on Lawsuit";
					case "100/300":
						return "100/300 - No Limitation on Lawsuit";
					case "250/500":
					case "500/500":
						return "250/500 - No Limitation on Lawsuit";
					case "50 CSL":
					case "100 CSL":
						return "100 CSL - No Limitation on Lawsuit";
					case "300 CSL":
						return "300 CSL - No Limitation on Lawsuit";
					case "500 CSL":
						return "500 CSL - No Limitation on Lawsuit";
					default:
						return "15/30 - No Limitation on Lawsuit";
				}
			}
			else if (state == "TX")
			{
				switch (BI)
				{
					case "No Coverage":
						return "None";
					case "30/60":
						return "30/60/25";
					case "50/100":
						// For 50/100 in TX only "State Minimum" or exactly "25000" give the /25
						// step. Any other PD string, such as "15000", gives /50.
						return (PD == "State Minimum" || PD == "25000") ? "50/100/25" : "50/100/50";
					case "100/300":
						// Example: a PD whose converted value is 50000 fails the 25000 test and
						// passes the 50000 test, giving "100/300/50". A converted value above
						// 50000 gives /100.
						return (PD == "State Minimum" || CF.ConvertStringToInteger(PD) <= 25000) ? "100/300/25" : (CF.ConvertStringToInteger(PD) <= 50000 ? "100/300/50" : "100/300/100");
					case "250/500":
					case "500/500":
						return (PD == "State Minimum" || CF.ConvertStringToInteger(PD) <= 25000) ? "250/500/25" : (CF.ConvertStringToInteger(PD) <= 50000 ? "250/500/50" : "250/500/100");
					case "50 CSL":
					case "100 CSL":
						return "100 CSL";
					case "300 CSL":
						return "300 CSL";
					case "500 CSL":
						return "500 CSL";
					default:
						return "";
				}
			}
			else if (state == "SC" || state == "GA")
			{
				// SC and GA have no split below 25/50, so 10/20 and 15/30 are raised to 25/50/25.
				switch (BI)
				{
					case "No Coverage":
						return "None";
					case "10/20":
						return "25/50/25";
					case "15/30":
						return "25/50/25";
					case "25/50":
						return "25/50/25";
					case "50/100":
						return (CF.ConvertStringToInteger(PD) <= 25000) ? "50/100/25" : "50/100/50";
					case "100/300":
						return (PD == "State Minimum" || CF.ConvertStringToInteger(PD) <= 50000) ? "100/300/50" : "100/300/100";
					case "250/500":
					case "500/500":
						return "250/500/100";
					case "50 CSL":
					case "100 CSL":
						return "100 CSL";
					case "300 CSL":
						return "300 CSL";
					case "500 CSL":
						return "500 CSL";
					default:
						return "";
				}
			}
			else
			{
				// Other states pick the PD step from the amount: "10000" or State Minimum gives
				// /10, up to 25000 gives /25 and up to 50000 gives /50. Under No Coverage the
				// result takes the form "None/25" for a PD of "25000". CSL values become split
				// tiers here, e.g. "100 CSL" gives "100/300/100".
				switch (BI)
				{
					case "No Coverage":
						return (PD == "State Minimum" || PD == "10000") ? "None/10" : (CF.ConvertStringToInteger(PD) <= 25000 ? "None/25" : (CF.ConvertStringToInteger(PD) <= 50000 ? "None/50" : "None/100"));
					case "10/20":
						return (PD == "State Minimum" || PD == "10000") ? "10/20/10" : "10/20/25";
					case "15/30":
						return (PD == "State Minimum" || PD == "10000") ? "25/50/10" : (CF.ConvertStringToInteger(PD) <= 25000 ? "25/50/25" : "25/50/50");
					case "25/50":
						return (PD == "State Minimum" || PD == "10000") ? "25/50/10" : (CF.ConvertStringToInteger(PD) <= 25000 ? "25/50/25" : "25/50/50");
					case "50/100":
						return (PD == "State Minimum" || PD == "25000") ? "50/100/25" : (CF.ConvertStringToInteger(PD) <= 50000 ? "50/100/50" : "50/100/100");
					case "100/300":
						return (PD == "State Minimum" || CF.ConvertStringToInteger(PD) <= 50000) ? "100/300/50" : "100/300/100";
					case "250/500":
					case "500/500":
						return "250/500/100";
					case "50 CSL":
						return "50/100/100";
					case "100 CSL":
						return "100/300/100";
					case "300 CSL":
					case "500 CSL":
						return "250/500/100";
					default:
						return "";
				}
			}
		}

		/// <summary>
		/// Converts a property-damage dollar amount to its label in thousands. "State Minimum"
		/// gives "5", 15000 is raised to 25, and 250000 and 500000 are capped at 100. Any unlisted
		/// amount, blank included, gives "10".
		/// </summary>
		string GetPropertyDamage(string Submitted)
		{
			switch (Submitted)
			{
				case "State Minimum":
					return "5";
				case "10000":
					return "10";
				case "15000":
				case "25000":
					return "25";
				case "50000":
					return "50";
				case "100000":
				case "250000":
				case "500000":
					return "100";
				default:
					return "10";
			}
		}

		/// <summary>
		/// Buckets the prior bodily injury limit into a range phrase, and the set of phrases
		/// differs by state. Outside NJ an unknown value gives an empty string, while NJ falls back
		/// to the 15/30 phrase.
		/// </summary>
		string GetPriorLiabilityLimits(string Submitted)
		{
			if (state == "NJ")
			{
				switch (Submitted)
				{
					case "No Coverage":
					case "None Needed":
						return "No Prior BI Coverage or 10/10 Basic Policy";
					case "10/20":
					case "15/30":
						return "State Minimum Limits, 15/30 Standard Policy";
					case "25/50":
						return "Greater than 15/30, Less than 50/100";
					case "50/100":
					case "50 CSL":
						return "Greater than or Equal to 50/100, Less than 100/300 or 100 CSL";
					case "100/300":
					case "100 CSL":
						return "Greater than or Equal to 100/300 or 100 CSL, Less than 250/500 or 300 CSL";
					case "250/500":
					case "500/500":
					case "300 CSL":
					case "500 CSL":
						return "Greater than or Equal to 250/500 or 300 CSL";
					default:
						return "State Minimum Limits, 15/30 Standard Policy";
				}
			}
			else if (state == "SC" || state == "GA")
			{
				// SC and GA treat no coverage and everything up to 25/50 as State Minimum.
				switch (Submitted)
				{
					case "No Coverage":
					case "None Needed":
					case "10/20":
					case "15/30":
					case "25/50":
						return "State Minimum Limits";
					case "50/100":
					case "50 CSL":
						return "Greater than State Minimum, Less than 100/300 or 100 CSL";
					case "100/300":
					case "100 CSL":
						return "Greater than or Equal to 100/300 or 100 CSL, Less than 250/500 or 300 CSL";
					case "250/500":
					case "500/500":
					case "300 CSL":
					case "500 CSL":
						return "Greater than or Equal to 250/500 or 300 CSL";
					default:
						return "";
				}
			}
			else if (state == "TX")
			{
				// TX also accepts "100/100" and places it with 50/100 in the middle tier. Here 50
				// CSL ranks with 50/100, while the branch below ranks it with 15/30 and 25/50.
				switch (Submitted)
				{
					case "None Needed":
					case "No Coverage":
					case "30/60":
						return "State Minimum Limits";
					case "50/100":
					case "100/100":
						return "Greater than State Minimum, Less than 100/300 or 100 CSL";
					case "100/300":
						return "Greater than or Equal to 100/300 or 100 CSL, Less than 250/500 or 300 CSL";
					case "250/500":
					case "500/500":
						return "Greater than or Equal to 250/500 or 300 CSL";
					case "50 CSL":
						return "Greater than State Minimum, Less than 100/300 or 100 CSL";
					case "100 CSL":
						return "Greater than or Equal to 100/300 or 100 CSL, Less than 250/500 or 300 CSL";
					case "300 CSL":
					case "500 CSL":
						return "Greater than or Equal to 250/500 or 300 CSL";
					default:
						return "";
				}
			}
			else
			{
				// Other states keep no prior coverage separate from the 10/20 minimum.
				switch (Submitted)
				{
					case "No Coverage":
					case "None Needed":
						return "No Prior BI Coverage";
					case "10/20":
						return "State Minimum Limits";
					case "15/30":
					case "25/50":
					case "50 CSL":
						return "Greater than State Minimum, Less than 50/100";
					case "50/100":
						return "Greater than or Equal to 50/100, Less than 100/300 or 100 CSL";
					case "100/300":
					case "100 CSL":
						return "Greater than or Equal to 100/300 or 100 CSL, Less than 250/500 or 300 CSL";
					case "250/500":
					case "500/500":
					case "300 CSL":
					case "500 CSL":
						return "Greater than or Equal to 250/500 or 300 CSL";
					default:
						return "";
				}
			}
		}

		/// <summary>
		/// Sorts years with the current carrier into four bands, and blank input counts as less
		/// than one year. A value Convert.ToInt32 cannot parse throws FormatException. Example: "3"
		/// gives "At least 3 years but less than 5 years", and "-2" gives "Less than 1 year".
		/// </summary>
		string GetYearsWithCurrentCarrier(string Submitted)
		{
			// The blank test runs first so Convert.ToInt32 is never called on an empty or
			// whitespace string.
			int years = String.IsNullOrWhiteSpace(Submitted) ? 0 : Convert.ToInt32(Submitted);
			if (String.IsNullOrWhiteSpace(Submitted))
				return "Less than 1 year";
			else if (years < 1)
				return "Less than 1 year";
			else if (years >= 1 && years < 3)
				return "At least 1 year but less than 3 years";
			else if (years >= 3 && years < 5)
				return "At least 3 years but less than 5 years";
			else if (years >= 5)
				return "5 years or more";
			else
				return "";
		}

		/// <summary>
		/// Commuting to work or school, and any unlisted use, all map to "Commute".
		/// </summary>
		public string GetPrimaryUse(string use)
		{
			switch (use)
			{
				case "Pleasure":
					return "Pleasure/Personal";

				case "Business":
					return "Business";

				case "Farming":
					return "Farm";

				case "To Work":
				case "To School":
				default:
					return "Commute";
			}
		}

		/// <summary>
		/// Only "Passive" and "Both Active and Passive" produce "Passive Device". Active, alarm,
		/// recovery, etching and unknown values all give "None".
		/// </summary>
		public string GetAntiTheft(string antitheft)
		{
			switch (antitheft)
			{
				case "None":
				case "Active":
				case "Alarm Only":
					return "None";

				case "Passive":
					return "Passive Device";

				case "Vehicle Recovery System":
					return "None";

				case "Both Active and Passive":
					return "Passive Device";

				case "VIN# Etching":
				default:
					return "None";
			}
		}

		/// <summary>
		/// Only an exact "Yes" or "No" passes through. Anything else, including lower case, gives
		/// an empty string.
		/// </summary>
		public string GetAntiLockBrakes(string antilockbrake)
		{
			switch (antilockbrake)
			{
				case "No":
					return "No";

				case "Yes":
					return "Yes";

				default:
					return "";
			}
		}

		/// <summary>
		/// Asterisks are stripped before matching, so "Airbag Both Sides*" still counts as full
		/// airbags. A null argument throws NullReferenceException at the Replace call. Seat belts
		/// without an airbag count as "None".
		/// </summary>
		public string GetPassiveRestraint(string passiverestraint)
		{
			switch (passiverestraint.Replace("*", ""))
			{
				case "None":
				case "Active Belts":
				case "Automatic Seatbelts":
					return "None";

				case "Airbag (Drvr Side)":
				case "Active Belts - Driver Air Bags":
				case "Auto Stbelts/Drvr Airbag":
					return "Airbag-Driver";

				case "Airbag Both Sides":
				case "Active Belts - Driver and Passenger Air Bags":
				case "Active Belts - Driver and Passenger Front Airbags, Occupant Sensor":
				case "Auto Stbelts/Airbag Both":
					return "Airbag-Full";

				default:
					return "None";
			}
		}

		/// <summary>
		/// Any value other than "Female" gives "Male".
		/// </summary>
		public string GetGender(string gender)
		{
			switch (gender)
			{
				case "Male":
					return "Male";

				case "Female":
					return "Female";

				default:
					return "Male";
			}
		}

		/// <summary>
		/// Domestic Partner and unknown values are sent as "Single", while the other four statuses
		/// pass through.
		/// </summary>
		public string GetMaritalStatus(string maritalStatus)
		{
			switch (maritalStatus)
			{
				case "Single":
					return "Single";

				case "Married":
					return "Married";

				case "Widowed":
					return "Widowed";

				case "Divorced":
					return "Divorced";

				case "Separated":
					return "Separated";

				case "Domestic Partner":
					return "Single";

				default:
					return "Single";
			}
		}

		/// <summary>
		/// Maps a driver's relationship to an output label. Driver is an index into the driversList
		/// field, and index 0 is the one that keeps "Insured".
		/// </summary>
		public string GetRelationship(string relationship, int Driver)
		{
			switch (relationship)
			{
				// A later driver also marked "Insured" is resolved from marital data. If this
				// driver and driver 0 are both Married the result is "Spouse", and if only this
				// driver is, "Other". Otherwise it becomes "Spouse" when any other driver already
				// has Relationship "Spouse", and "Other" if none does.
				case "Insured":
					if (Driver == 0) return "Insured";
					if (driversList[Driver].MaritalStatus == "Married")
					{
						if (driversList[0].MaritalStatus == "Married") return "Spouse";
						return "Other";
					}
					for (int i = 0; i < driversList.Count; i++)
					{
						if (i != Driver && driversList[i].Relationship == "Spouse") return "Spouse";
					}
					return "Other";

				case "Spouse":
					return "Spouse";

				case "Child":
					return "Child";

				case "Parent":
					return "Parent";

				case "Relative":
				case "Domestic Partner":
				case "Employee":
				case "Other":
				default:
					return "Other";
			}
		}

		/// <summary>
		/// An explicit Rated or Excluded status wins. Only when it is missing or different does the
		/// license status decide: "Not Licensed" or "Permanently Revoked" excludes the driver, and
		/// anything else rates them.
		/// </summary>
		public string GetDriverStatus(string driverStatus, string licenseStatus)
		{
			switch (driverStatus)
			{
				case "Rated":
					return "Rated";

				case "Excluded":
					return "Excluded";

				default:
					switch (licenseStatus)
					{
						case "Not Licensed":
						case "Permanently Revoked":
							return "Excluded";
					}

					return "Rated";
			}
		}

		/// <summary>
		/// A cancelled license is reported as "Not Licensed" and a permit as "Permit/Not Yet
		/// Licensed". Any unknown or blank value gives "Valid".
		/// </summary>
		public string GetDriverLicenseStatus(string driverStatus)
		{
			switch (driverStatus)
			{
				case "Valid":
					return "Valid";

				case "Permit":
					return "Permit/Not Yet Licensed";

				case "Expired":
					return "Expired";

				case "Suspended":
					return "Suspended";

				case "Cancelled":
					return "Not Licensed";

				case "Not Licensed":
					return "Not Licensed";

				case "Permanently Revoked":
					return "Permanently Revoked";

				default:
					return "Valid";
			}
		}

		/// <summary>
		/// Returns a two-character occupation code, and both capitalisations of the homemaker label
		/// are accepted. An unlisted occupation gets "AD", the same code as Business/Sales/Office.
		/// </summary>
		public string GetEmployment(string employment)
		{
			switch (employment)
			{
				case "Homemaker/House Person":
				case "Homemaker/House person":
					return "01";
				case "Retired":
					return "02";
				case "Disabled":
				case "Unemployed":
					return "03";
				case "Student":
					return "04";
				case "Agriculture/Forestry/Fishing":
					return "AA";
				case "Art/Design/Media":
					return "AB";
				case "Banking/Finance/Real Estate":
					return "AC";
				case "Business/Sales/Office":
					return "AD";
				case "Construction/Energy Trades":
					return "AE";
				case "Education/Library":
					return "AF";
				case "Engineer/Architect/Science/Math":
					return "AG";
				case "Government/Military":
					return "AJ";
				case "Information Technology":
					return "AK";
				case "Insurance":
					return "AL";
				case "Legal/Law Enforcement/Security":
					return "AM";
				case "Maintenance/Repair/Housekeeping":
					return "AR";
				case "Manufacturing/Production":
					return "AQ";
				case "Medical/Social Services/Religion":
					return "AN";
				case "Personal Care/Service":
					return "AP";
				case "Restaurant/Hotel Services":
					return "AH";
				case "Sports/Recreation":
					return "AS";
				case "Travel/Transportation/Warehousing":
					return "AT";
				default:
					return "AD";
			}
		}

		/// <summary>
		/// hideDiscount only changes the text for "No High School Diploma", dropping the "(no
		/// discount)" note, and every other input gives the same label either way. Associates and
		/// bachelors degrees share "College degree", and unknown levels default to the high school
		/// label.
		/// </summary>
		public string GetEducationLevelDiscount(string educationLevelDiscount, bool hideDiscount = false)
		{
			if (hideDiscount)
				switch (educationLevelDiscount)
				{
					case "No High School Diploma":
						return "No high school diploma or GED";
					case "High School Diploma":
					case "GED":
						return "High school diploma or GED";
					case "Some College - No Degree":
					case "Some College Courses":
						return "Completed some college";
					case "Vocational/Technical Degree":
						return "Vocational / trade school degree or military training";
					case "Associates Degree":
						return "College degree";
					case "Bachelors":
					case "Bachelors Degree":
						return "College degree";
					case "Masters":
					case "Masters Degree":
					case "Phd":
					case "Medical Degree":
					case "Law Degree":
						return "Graduate work or graduate degree";
					default:
						return "High school diploma or GED";
				}
			else
				switch (educationLevelDiscount)
				{
					case "No High School Diploma":
						return "No high school diploma or GED (no discount)";
					case "High School Diploma":
					case "GED":
						return "High school diploma or GED";
					case "Some College - No Degree":
					case "Some College Courses":
						return "Completed some college";
					case "Vocational/Technical Degree":
						return "Vocational / trade school degree or military training";
					case "Associates Degree":
						return "College degree";
					case "Bachelors":
					case "Bachelors Degree":
						return "College degree";
					case "Masters":
					case "Masters Degree":
					case "Phd":
					case "Medical Degree":
					case "Law Degree":
						return "Graduate work or graduate degree";
					default:
						return "High school diploma or GED";
				}
		}
		#endregion

		/// <summary>
		/// Every listed attached-home type, and mobile homes, map to "Home"; only condos and
		/// apartments differ. An unlisted type gives an empty string.
		/// </summary>
		string GetStructureType(string Submitted)
		{
			switch (Submitted)
			{
				case "Single Family":
					return "Home";
				case "Townhouse (End Unit)":
				case "Townhouse (Center Unit)":
				case "Rowhouse(End Unit)":
				case "Rowhouse(Center Unit)":
				case "Duplex":
				case "Triplex":
				case "Quadplex":
					return "Home";
				case "Condo":
					return "Condo";
				case "Apartment":
					// The apartment bucket depends on whether CF.ConvertStringToInteger of
					// ho.UnitsInBuilding is above 4. A result of 5 gives "Rent greater than 4
					// units", and 4 gives "Rent with 4 or less units".
					return (CF.ConvertStringToInteger(ho.UnitsInBuilding) > 4) ? "Rent greater than 4 units" : "Rent with 4 or less units";
				case "Mobile Home":
					return "Home";
				default:
					return "";
			}
		}

		/// <summary>
		/// Only "Yes" yields "D", while "No", blank and anything else give "N".
		/// </summary>
		string GetSnapshotEnrollment(string Submitted)
		{
			switch (Submitted)
			{
				case "Yes":
					return "D";
				case "No":
					return "N";
				default:
					return "N";
			}
		}
	}
}
