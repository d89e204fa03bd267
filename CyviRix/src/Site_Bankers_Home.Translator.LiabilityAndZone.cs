/*
 * Turns submitted form answers into the exact strings used for the Bankers quote: coverage
 * amounts, policy form codes, a deductible-pair code, bath labels and an employment category. Each
 * method matches the incoming text exactly and falls back to a fixed default when nothing matches.
 * Only GetCoverageE reads shared state, from ho.
 */
using System  ;
using System.Linq ;
using System.Collections.Generic  ;
using CyviRix.Automation  ;
namespace CyviRix
{
	public sealed partial class Site_Bankers_Home : WebSitePropertyCarrier
	{
		/// <summary>
		/// Reads ho.State and ho.FormType, so both must be set before this is called.
		/// </summary>
		private string GetCoverageE(string Submitted)
		{
			// In SC, $200,000 rounds up to 300000 and anything above $300,000 is capped at 500000;
			// for example, "$400,000" gives "500000".
			if (ho. State == "SC") switch (Submitted)
			{
				case "$100,000":
					return ("100000");
				case "$200,000":
				case "$300,000":
					return ("300000");
				case "$400,000":
				case "$500,000":
				case "$1,000,000":
					return ("500000");
			}
			else switch (Submitted)
			{
				case "$100,000":
					return ("100000");
				case "$200,000":
					// Outside SC, $200,000 becomes 300000 only when FormType contains "DP-3". That
					// check is case-sensitive.
					if (ho.FormType.Contains("DP-3")) return ("300000"); else return ("200000");
				case "$300,000":
					return ("300000");
				case "$400,000":
				case "$500,000":
				case "$1,000,000":
					return ("500000");
			}
			// Unlisted labels, including null, fall through both switches to 100000.
			return ("100000"); //invalid
		}
		private string GetFormType (string Submitted)
		{
			switch (Submitted)
			{
				case "HO-3: Home Owners Policy":
					return ("HO3");
				case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
					return ("HO4");
				case "HO-6: Condo Owners Policy":
					return ("HO6");
				case "DP-3 Dwelling Fire/Renters":
					return ("DP3");
			}
			// The full label must match exactly; anything else becomes HO3.
			return ("HO3");
		}
		public static readonly List<string> bankersPackages = new List<string>(){
				"None",
				"Protect 360 Package",
				"Protect 360 Plus Package"
			};

		/// <summary>
		/// The code is worked out on a grid. The hurricane deductible sets a base of 1, 2 or 3, and
		/// the all-other-perils deductible adds 0, 3, 6 or 9; for example, "5%" with "$2,500" gives
		/// 2 + 6 = "8".
		/// </summary>
		private string GetHurricaneZone(string hurricaneDed, string allOtherPerils)
		{
			switch (hurricaneDed)
			{
				case "$500":
				case "$1,000":
				case "2%":
				case "3%":
					switch (allOtherPerils)
					{
						case "$500":
							return ("1");
						case "$1,000":
							return ("4");
						case "$2,500":
							return ("7");
						case "$5,000":
							return ("10");
					}
					// An unmatched all-other-perils value breaks out to the fallback "4".
					break;
				case "5%":
					switch (allOtherPerils)
					{
						case "$500":
							return ("2");
						case "$1,000":
							return ("5");
						case "$2,500":
							return ("8");
						case "$5,000":
							return ("11");
					}
					break;
				case "10%":
					switch (allOtherPerils)
					{
						case "$500":
							return ("3");
						case "$1,000":
							return ("6");
						case "$2,500":
							return ("9");
						case "$5,000":
							return ("12");
					}
					break;
			}
			return ("4");
		}
		/// <summary>
		/// Counts from 3.5 up all become "3.5 Baths", and unlisted values such as "8" become "1
		/// Bath".
		/// </summary>
		private string GetBathCount (string Submitted)
		{
			switch (Submitted)
			{
				case "1":
					return ("1 Bath");
				case "1.5":
					return ("1.5 Baths");
				case "2":
					return ("2 Baths");
				case "2.5":
					return ("2.5 Baths");
				case "3":
					return ("3 Baths");
				case "3.5":
				case "4":
				case "4.5":
				case "5":
				case "5.5":
				case "6":
				case "6.5":
				case "7":
				case "7.5":
					return ("3.5 Baths");
			}
			return ("1 Bath");
		}
		private string GetIndustry(string Submitted)
		{
			// Empty text maps to Other, but null and any unlisted status become Employed Full
			// Time.
			if (Submitted == "Retired") return ("Retired");
			else if (Submitted == "" || Submitted == "Disabled" || Submitted == "Other" || Submitted == "Unemployed" || Submitted == "Student") return ("Other");
			else return ("Employed Full Time");
		}
	}
}
