using System;
using System.Collections.Generic;
using System.Linq;
using CyviRix.EllaNia;
using CyviRix.Automation;

namespace CyviRix
{
	public sealed partial class Site_Bankers_Home : WebSitePropertyCarrier
	{
		/// <summary>
		/// In Miami-Dade, Broward and Palm Beach coverage A is raised to at least 200000 (as
		/// Site_AmericanStrategic_Home.GetIncreasedCoverageA does); otherwise the lead's amount.
		/// </summary>
		private string GetIncreasedCoverageA(HO Ho)
		{
			if (Ho.County == "Miami-dade" || Ho.County == "Miami-Dade" || Ho.County == "Broward" || Ho.County == "Palm Beach")
			{
				if (CF.ConvertStringToDouble(CF.GetNumbersOnly(Ho.CoverageA)) < 200000)
					return "200000";
			}
			return Ho.CoverageA;
		}

		/// <summary>
		/// Medical payments as the plain number the list takes as its value, the form GetCoverageE
		/// returns ("$2,000" gives "2000"). A blank amount gives the lowest limit, 1000.
		/// </summary>
		private string GetCoverageF(string Submitted)
		{
			string amount = CF.GetNumbersOnly(Submitted);
			if (string.IsNullOrEmpty(amount) || amount == "0")
				return "1000";
			return amount;
		}

		/// <summary>
		/// SC, NC and LA: the all-other-perils amount on the $500, $1,000, $2,500 and $5,000 steps
		/// that GetHurricaneZone reads; smaller amounts go to $500, as GetAOPDeductible's SC tiers do.
		/// </summary>
		private string GetAOPDeductibleSC(string Submitted)
		{
			switch (Submitted)
			{
				case "$100":
				case "$250":
				case "$500":
					return "$500";
				case "$1,000":
					return "$1,000";
				case "$2,500":
					return "$2,500";
				case "$5,000":
					return "$5,000";
				default:
					return "$500";
			}
		}

		/// <summary>
		/// The part of the fungus popover option id after "popoverOption". No amount, $0 and
		/// $10,000 keep the included "/10/20", which the coverages page leaves as it is; other
		/// amounts pass through.
		/// </summary>
		private string GetFungusMold(string Submitted)
		{
			switch (Submitted)
			{
				case null:
				case "":
				case "$0":
				case "$10,000":
					return "/10/20";
				default:
					return Submitted;
			}
		}

		// The option texts stand nowhere in the tree: the lead's value passes through.
		private string GetWindHailDeductible(string Submitted)
		{
			return Submitted;
		}

		/// <summary>
		/// Prior liability bands as Site_AmericanStrategic_Home.GetPriorLiability gives them for
		/// HO-3.
		/// </summary>
		private string GetPriorLiability(string Submitted)
		{
			switch (Submitted)
			{
				case "$100,000":
				case "$200,000":
					return "Less than $300,000";
				case "$300,000":
					return "$300,000";
				case "$400,000":
				case "$500,000":
					return "Greater than $300,000";
				case "First Time Home Buyer":
					return "First Time Home Buyer";
				default:
					if (ho.AnyLapses == "Yes") return "Lapse in Coverage";
					return "Less than $300,000";
			}
		}

		/// <summary>
		/// The screened enclosure limit as the lead gives it ("$25,000"); "" when there is none, so
		/// the coverages pages skip it.
		/// </summary>
		private string GetScreenCoverage(string Submitted)
		{
			if (string.IsNullOrWhiteSpace(Submitted) || Submitted == "$0")
				return "";
			return Submitted;
		}

		/// <summary>
		/// The garages' capacities added up, in cars (as Site_AmericanStrategic_Home.GetGarageSize).
		/// </summary>
		private string GetGarageSize(List<Garages> GarList)
		{
			double capacity = 0;
			foreach (var gar in GarList)
			{
				capacity += CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(gar.Capacity));
			}
			return capacity.ToString();
		}

		/// <summary>
		/// The loss assessment limit as the lead gives it; "" for none or $0, so the coverages page
		/// leaves it unchecked.
		/// </summary>
		private string GetLossAssessment(string Submitted)
		{
			if (string.IsNullOrWhiteSpace(Submitted) || Submitted == "$0")
				return "";
			return Submitted;
		}

		/// <summary>
		/// The firewall unit count in the site's two-digit form ("1" gives "01", the unattended
		/// default); "" when the lead has none.
		/// </summary>
		private string GetUnitsInFirewall(string Submitted)
		{
			string units = CF.GetNumbersOnly(Submitted);
			if (string.IsNullOrEmpty(units))
				return "";
			return units.PadLeft(2, '0');
		}

		// The option texts stand nowhere in the tree: the lead's value passes through.
		private string GetNumberOfFamilies(string Submitted)
		{
			return Submitted;
		}

		/// <summary>
		/// "Y" when the home is claim free for the past 5 years, weather excluded (the question on
		/// the page); wind, hail, lightning and hurricane claims don't count, as in
		/// Site_AmericanStrategic_Home.GetClaims. "N" otherwise.
		/// </summary>
		private string GetClaims(List<Claim> lstClaims)
		{
			foreach (var claim in lstClaims)
			{
				if (string.IsNullOrWhiteSpace(claim.Date))
					continue;
				if (CF.GetYearsDifferenceFromDate(claim.Date) < 5 && claim.ClaimDetail != "Wind" && claim.ClaimDetail != "Hail" &&
					claim.ClaimDetail != "Lightning" && claim.ClaimDetail != "Hurricane")
					return "N";
			}
			return "Y";
		}

		/// <summary>
		/// Roof building code for NC and SC from the roof update year: from 2002 on the same answer
		/// as newer homes elsewhere; otherwise the lead's year passes through.
		/// </summary>
		private string GetSCBC(string Submitted)
		{
			if (CF.ConvertStringToInteger(CF.GetNumbersOnly(Submitted)) >= 2002)
				return "Newer Homes Built with 1994/2002 FBC";
			return Submitted;
		}

		/// <summary>
		/// Roof covering: the 1994 and 2001 building code answers give the site's 1994/2002 FBC
		/// answer; others pass through.
		/// </summary>
		private string GetFBC(string Submitted)
		{
			switch (Submitted)
			{
				case "Meets FBC 2001":
				case "Meets FBC 1994":
					return "Newer Homes Built with 1994/2002 FBC";
				default:
					return Submitted;
			}
		}

		/// <summary>
		/// Terrain in the "Exposure B"/"Exposure C" form that CarrierSpecificTranslator builds; a
		/// bare letter from the lead gets the prefix.
		/// </summary>
		private string GetTerrain(string Submitted)
		{
			switch (Submitted)
			{
				case "B":
				case "C":
				case "D":
					return "Exposure " + Submitted;
				default:
					return Submitted;
			}
		}

		/// <summary>
		/// Wind speed of design as Site_CitizensPolicyCenter_Home.GetWindDesign names it.
		/// </summary>
		private string GetWindDesign(string Submitted)
		{
			switch (Submitted)
			{
				case "100":
					return "100 mph";
				case "110":
					return "110 mph";
				case "120":
					return "120 mph";
				default:
					return "Unknown";
			}
		}

		/// <summary>
		/// A wind mitigation answer that its translator left blank takes the answer that translator
		/// gives for an unknown value.
		/// </summary>
		private void RaiseWindMitValuesToDefault()
		{
			if (string.IsNullOrWhiteSpace(roofDeckAttachment))
				roofDeckAttachment = GetRoofDeckAttachment("");
			if (string.IsNullOrWhiteSpace(roofWallConnection))
				roofWallConnection = GetRoofWallConnection("");
			if (string.IsNullOrWhiteSpace(roofShape))
				roofShape = GetRoofShape("");
			if (string.IsNullOrWhiteSpace(secondaryWaterResistance))
				secondaryWaterResistance = GetSecondaryWaterResistance("");
			if (string.IsNullOrWhiteSpace(openingProtection))
				openingProtection = GetOpeningProtection("");
			if (string.IsNullOrWhiteSpace(windowGarageDoorProtection))
				windowGarageDoorProtection = GetDoorProtection("");
		}

		/// <summary>
		/// The column of the hurricane row whose label is the requested deductible; otherwise the
		/// column GetIndex picks (a percentage is read as dollars of coverage A). "0" when the row
		/// could not be read.
		/// </summary>
		private string GetHurricaneDeductible(string Submitted, List<Tuple<string, string>> deductibles)
		{
			if (deductibles == null || deductibles.Count == 0)
				return "0";
			foreach (var d in deductibles)
			{
				if (d.Item1 == Submitted)
					return d.Item2;
			}
			int index = GetIndex(Submitted ?? "", deductibles.Select(d => d.Item1).ToList());
			if (index < 0)
				index = 0;
			return deductibles[index].Item2;
		}
			/// <summary>
		/// Property page 2 of 2 of the older portal (address field TPADR1). Its fields stand
		/// nowhere here, so the agent completes it; unattended runs end the quote.
		/// </summary>
		private string PropertyPage2()
		{
			if (handsFree)
			{
				CreateZeroQuote("Error Setting Values on the Property Page.");
				valid = false;
				return "";
			}
			infoBox.Update(browser.SafehWnd(), "Property Page. Enter the property details, please continue manually", LogFileName, true);
			// The address field marks this page. The wait ends when it disappears, or when the
			// user skips to the next site or cancels.
			while (browser.TextBoxByIdExists("TPADR1") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
				CF.WaitUsingTicks(1);
			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
			return "";
		}
	}
}
