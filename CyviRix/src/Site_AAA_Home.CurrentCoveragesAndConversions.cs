/*
 * Reads a home quote's current coverages back from the carrier's web page into PQ, checks that
 * page for error and warning issues, and holds switch tables that turn submitted lead values into
 * the option labels the carrier's forms use. GetCurrentCoverages picks quick-quote Building_1_ ids
 * or full-quote ids based on quickQuote, while GetCurrentCoveragesDeluxe and
 * GetCurrentCoveragesUltra read the Building_2_ and Building_3_ ids, and all three then pass both
 * deductibles through DeductibleFormatter. CheckForErrors either ends the run or waits on the user
 * when errors appear, and otherwise collects warnings into pqMessages. CarrierSpecificTranslator
 * records a zero quote and returns false without condition. Several mappers read shared fields
 * such as handsFree, quickQuote, wageLoss and appliesTo, so those need to be set before mapping.
 */
using CyviRix.Automation;
using CyviRix.EllaNia;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRix
{
	public sealed partial class Site_AAA_Home : WebSitePropertyCarrier
	{
		/// <summary>
		/// Looks at the page's issue cells. An ErrorIssues cell with text records a zero quote with
		/// that text and the quote/app number, then either signs out and closes the browser
		/// (hands-free) or shows the issues and blocks until the page changes or quoting moves on.
		/// Only when no ErrorIssues cell exists are WarningIssues texts appended to pqMessages. The
		/// outer catch swallows every exception, so a missing element simply ends the check.
		/// </summary>
		private void CheckForErrors()
		{
			try
			{
				if (browser.TableCellByIdExists("ErrorIssues"))
				{
					string IssuesText = browser.TableCellByIdGetText("ErrorIssues");
					// An ErrorIssues cell that exists but holds only whitespace is ignored, and
					// warnings are not read in that case either, because the warning branch is an
					// else of the cell check.
					if (!string.IsNullOrWhiteSpace(IssuesText))
					{
						string QAN = browser.TableCellByIdGetText("QuoteAppSummary_QuoteAppNumber");
						// With no user to resolve the issues, the run records the zero quote,
						// clears valid, signs out and closes the browser before returning, so
						// nothing after this method should expect the browser to be open.
						if (handsFree)
						{
							CreateZeroQuote(IssuesText, QAN);
							valid = false;
							browser.LinkByIdClick("SignOut", "NoWait");
							// Signing out may raise a webpage message dialog; it is closed before
							// the info box is cleared and the browser closed.
							if (browser.DialogBoxExist("Message from webpage")) browser.CloseDialogNoTitle();
							// Passing empty text clears the info box tied to this browser window
							// before the window goes away.
							infoBox.Update(browser.SafehWnd(), "", LogFileName);
							browser.Close();
							return;
						}
						// In interactive mode the issue text is shown first, the zero quote is
						// recorded, and then the box is replaced with instructions for the user.
						infoBox.Update(browser.SafehWnd(), IssuesText, LogFileName, true);
						CreateZeroQuote(IssuesText, QAN);
						infoBox.Update(browser.SafehWnd(), "Errors on the page, resolve issues or close site to continue with the next quote.", LogFileName, true);
						// Polls for as long as the BasicPolicy.ControllingStateCd list is still on
						// the page and neither QRGlobals.NextSite nor QRGlobals.CancelQuoting is
						// set; the loop ends when the list disappears or either flag is raised.
						while (browser.SelectListByIdExists("BasicPolicy.ControllingStateCd") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
							CF.WaitUsingTicks(1);
						return;
					}
				}
				else if (browser.TableCellByIdExists("WarningIssues"))
				{
					// Warnings are read only through AutomateChrome; with any other browser type a
					// WarningIssues cell is found but nothing is collected.
					if (browser is AutomateChrome chrome)
					{
						try
						{
							var WarningIssues = chrome.FindElementByXPath("//div[@id=\"Issues\"]");
							// Searches inside the Issues div for every td with id WarningIssues,
							// since more than one cell can carry that id.
							var IssuesList = WarningIssues.FindElements(OpenQA.Selenium.By.XPath(".//td[@id=\"WarningIssues\"]"));
							foreach (var IssuesItem in IssuesList)
							{
								// Warnings containing the missing insured name message are
								// skipped, and each other warning is appended followed by a
								// newline. For example, the warnings "A" and "Insured Name is
								// required" add just "A\n" to pqMessages.
								if (!IssuesItem.Text.Contains("Insured Name is required"))
									pqMessages = pqMessages + IssuesItem.Text + "\n";
							}
						}
						catch { };
					}
				}
			}
			catch { };
		}
		/// <summary>
		/// Clears each local auto coverage field whose source value on autoPolicy is null, empty or
		/// whitespace; fields whose source holds a value are left unchanged.
		/// </summary>
		private void SetAutoPolicyCoveragesToBlank()
		{
			if (string.IsNullOrWhiteSpace(autoPolicy.BodilyInjury)) bodilyInjury = "";
			if (string.IsNullOrWhiteSpace(autoPolicy.PropertyDamage)) propertyDamage = "";
			if (string.IsNullOrWhiteSpace(autoPolicy.MedicalPayments)) medicalPayment = "";
			// A blank uninsured motorist value also clears umType, so a type is never left behind
			// without a limit.
			if (string.IsNullOrWhiteSpace(autoPolicy.UninsuredMotorist))
			{
				uninsuredMotorist = "";
				umType = "";
			}
			if (string.IsNullOrWhiteSpace(autoPolicy.PIPDeductible)) pipDeductible = "";
		}

		/// <summary>
		/// Reads current homeowner limits and deductibles from the page into PQ. Quick quotes read
		/// fixed Building_1_ text boxes and select lists directly. Full quotes read Building. ids,
		/// plus the CovB–CovD label texts when the browser is AutomateChrome, and write each value
		/// only when CheckGoodValue accepts it. Both paths end by formatting AllOtherPerils and
		/// HurricaneDeductible.
		/// </summary>
		protected override void GetCurrentCoverages()
		{
			if (quickQuote == "Yes")
			{
				// All reads share one try, so the first element that throws stops the rest; fields
				// before it keep their new values and fields after it keep whatever PQ held
				// before.
				try
				{
					PQ.CoverageA = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("Building_1_CovALimit"));
					PQ.CoverageB = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("Building_1_CovBLimitIncluded"));
					PQ.CoverageC = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("Building_1_CovCLimitIncluded"));
					PQ.CoverageD = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("Building_1_CovDLimitIncluded"));
					PQ.CoverageE = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("Building_1_CovELimit"));
					PQ.CoverageF = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("Building_1_CovFLimit"));
					PQ.AllOtherPerils = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("Building_1_AllPerilDed"));
					PQ.HurricaneDeductible = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("Building_1_HurrDed"));
					// The flag is only ever set to true here; a "No" or any other selection leaves
					// the earlier PQ value in place.
					if (browser.SelectListByIdGetSelection("Building_1_PPRCInd") == "Yes") PQ.OptionalPersonalPropertyReplacementCost = true;
					// Because this copy sits inside the try after the page reads, an exception in
					// any read also skips it on the quick quote path. The full quote path does the
					// copy outside its try.
					PQ.HaveWindMit = ho.HaveWindMitForm;
				}
				catch { }
			}
			else
			{
				try
				{
					string coverage = "";
					if (browser is AutomateChrome chrome)
					{
						// This inner try means a missing label skips only the remaining labels in
						// this block; the Building. reads below still run.
						try
						{
							// On full quotes the C, B and D limits come from label text rather
							// than from input values.
							coverage = chrome.FindElementById("label", "CovCLimit").Text;
							if (CheckGoodValue(coverage)) PQ.CoverageC = CF.GetNumbersOnly(coverage);
							coverage = chrome.FindElementById("label", "CovBLimit").Text;
							if (CheckGoodValue(coverage)) PQ.CoverageB = CF.GetNumbersOnly(coverage);
							coverage = chrome.FindElementById("label", "CovDLimit").Text;
							if (CheckGoodValue(coverage)) PQ.CoverageD = CF.GetNumbersOnly(coverage);
						}
						catch { }
					}
					// Each value is written only when CheckGoodValue returns true, so a rejected
					// read leaves that PQ field unchanged.
					coverage = browser.TextBoxByIdGetValue("Building.CovALimit");
					if (CheckGoodValue(coverage)) PQ.CoverageA = CF.GetNumbersOnly(coverage);
					coverage = browser.SelectListByIdGetSelection("Building.CovELimit");
					if (CheckGoodValue(coverage)) PQ.CoverageE = CF.GetNumbersOnly(coverage);
					coverage = browser.SelectListByIdGetSelection("Building.CovFLimit");
					if (CheckGoodValue(coverage)) PQ.CoverageF = CF.GetNumbersOnly(coverage);
					coverage = browser.SelectListByIdGetSelection("Building.AllPerilDed");
					if (CheckGoodValue(coverage)) PQ.AllOtherPerils = CF.GetNumbersOnly(coverage);
					coverage = browser.SelectListByIdGetSelection("Building.HurrDed");
					// Unlike the other fields, the hurricane deductible is stored exactly as read,
					// without GetNumbersOnly, before the formatter below receives it.
					if (CheckGoodValue(coverage)) PQ.HurricaneDeductible = coverage;
				}
				catch { }
				// This sits outside the try, so it runs even when a read above threw, and an
				// exception here is not caught in this method.
				if (browser.TableCellByIdGetText("CoverageList_PPRC_Status") == "In Force") PQ.OptionalPersonalPropertyReplacementCost = true;
				PQ.HaveWindMit = ho.HaveWindMitForm;
			}

			// This runs on every path, even when nothing was read, so the formatter receives
			// whatever PQ already held, including an earlier or empty value.
			PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
			PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);
		}
		/// <summary>
		/// Performs the same reads as the quick quote path of GetCurrentCoverages but from the
		/// Building_2_ ids, with the deductibles formatted after the try.
		/// </summary>
		private void GetCurrentCoveragesDeluxe()
		{
			try
			{
				PQ.CoverageA = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("Building_2_CovALimit"));
				PQ.CoverageB = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("Building_2_CovBLimitIncluded"));
				PQ.CoverageC = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("Building_2_CovCLimitIncluded"));
				PQ.CoverageD = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("Building_2_CovDLimitIncluded"));
				PQ.CoverageE = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("Building_2_CovELimit"));
				PQ.CoverageF = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("Building_2_CovFLimit"));
				PQ.AllOtherPerils = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("Building_2_AllPerilDed"));
				PQ.HurricaneDeductible = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("Building_2_HurrDed"));
				// The PPRC list is checked for existence first, so a missing list does not throw
				// and does not skip the HaveWindMit copy below.
				if (browser.SelectListByIdExists("Building_2_PPRCInd"))
				{
					if (browser.SelectListByIdGetSelection("Building_2_PPRCInd") == "Yes") PQ.OptionalPersonalPropertyReplacementCost = true;
				}
				PQ.HaveWindMit = ho.HaveWindMitForm;
			}
			catch { }
			PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
			PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);
		}
		/// <summary>
		/// Same shape as GetCurrentCoveragesDeluxe, but reads the Building_3_ ids.
		/// </summary>
		private void GetCurrentCoveragesUltra()
		{
			try
			{
				PQ.CoverageA = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("Building_3_CovALimit"));
				PQ.CoverageB = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("Building_3_CovBLimitIncluded"));
				PQ.CoverageC = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("Building_3_CovCLimitIncluded"));
				PQ.CoverageD = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("Building_3_CovDLimitIncluded"));
				PQ.CoverageE = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("Building_3_CovELimit"));
				PQ.CoverageF = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("Building_3_CovFLimit"));
				PQ.AllOtherPerils = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("Building_3_AllPerilDed"));
				PQ.HurricaneDeductible = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("Building_3_HurrDed"));
				if (browser.SelectListByIdExists("Building_3_PPRCInd"))
				{
					if (browser.SelectListByIdGetSelection("Building_3_PPRCInd") == "Yes") PQ.OptionalPersonalPropertyReplacementCost = true;
				}
				PQ.HaveWindMit = ho.HaveWindMitForm;
			}
			catch { }
			PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
			PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);
		}
		/// <summary>
		/// Looks up a named carrier default. When the entry is missing, its value is null, or the
		/// text is not a boolean, TryParse leaves DontRunThem false. Packages run only when
		/// hands-free and the default does not parse to true. For example, handsFree true with
		/// value "True" (TryParse ignores case) gives false, and handsFree true with no entry gives
		/// true.
		/// </summary>
		protected override void GetDefaults()
		{
			bool.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AAADontRunPackages")?.DefaultValue, out var DontRunThem);
			if (DontRunThem || !handsFree)
				runPackages = false;
			else
				runPackages = true;
		}
		/// <summary>
		/// Records a zero quote carrying a fixed notice that the integration has been removed, an
		/// empty second argument and a contact note, then returns false. Nothing in the mapping
		/// region below is reached from this method.
		/// </summary>
		protected override bool CarrierSpecificTranslator()
		{

			CreateZeroQuote("Per carrier request, AAA Auto club has been removed from BelmeRo integration. ", "", "We are working with AAA to add their Guidewire site to BelmeRo.\r\nPlease contact your AAA rep for additional information.");
			return false;
		}

	#region AAA Types to start get new code
		/// <summary>
		/// Takes the text after the first "*"; with no "*", IndexOf returns -1 and the +1 makes it
		/// 0, so the whole string is kept. If that text does not contain client.Address, it is
		/// split on ':' into trimmed parts. For example, "1234:456* 9 Elm St: Town" gives ["9 Elm
		/// St", "Town"]. The list is empty when the address is found or when an exception is
		/// swallowed, such as a null input.
		/// </summary>
		private List<string> GetGarageLocation(string Submitted)
		{
			List<string> resultList = new List<string>();
			try
			{
				string resultString = Submitted.Substring(Submitted.IndexOf("*") + 1); // in case it is 1234:456* in Owned by other
				if (!resultString.Contains(client.Address))
				{
					string[] Split = resultString.Split(':');
					foreach (var valueSplit in Split)
					{
						resultList.Add(valueSplit.Trim());
					}
				}
			}
			catch { }
			return resultList;
		}
		/// <summary>
		/// Maps submitted occupation categories to the carrier's occupation labels. Several
		/// categories collapse to "Other", and any unlisted value, including empty, returns "Other"
		/// as well.
		/// </summary>
		private string GetOccupation(string Submitted)
		{
			switch (Submitted)
			{
				case "Homemaker/House person": return "Homemaker";
				case "Retired": return "Retired";
				case "Disabled": return "Other";
				case "Unemployed": return "Unemployed";
				case "Student": return "Student";
				case "Agriculture/Forestry/Fishing": return "Other";
				case "Art/Design/Media": return "Artist";
				case "Banking/Finance/Real Estate": return "Other";
				case "Business/Sales/Office": return "Office Professional";
				case "Construction/Energy Trades": return "Construction";
				case "Education/Library": return "Teacher";
				case "Engineer/Architect/Science/Math": return "Engineer";
				case "Government/Military": return "Government";
				case "Information Technology": return "Computer Technician";
				case "Insurance": return "Other";
				case "Legal/Law Enforcement/Security": return "Law Enforcement";
				case "Maintenance/Repair/Housekeeping": return "Skilled, Semi-Skilled";
				case "Manufacturing/Production": return "Manufacturer";
				case "Medical/Social Services/Religion": return "Medical Prof";
				case "Personal Care/Service": return "Other";
				case "Restaurant/Hotel Services": return "Food Service";
				case "Sports/Recreation": return "Other";
				case "Travel/Transportation/Warehousing": return "Travel Agent";
				case "Other": return "Other";
				default: return "Other";
			}
		}
		/// <summary>
		/// Every amount from $3,000 to $25,000 maps to "$5,000". Empty, "$0" and unlisted amounts
		/// such as "$500" give "No Coverage".
		/// </summary>
		private string GetLossAssessment(string Submitted)
		{
			switch (Submitted)
			{
				case "": case "$0": return "No Coverage";
				case "$1,000": return "$1,000";
				case "$2,000": return "$2,000";
				case "$3,000": case "$4,000": case "$5,000":
				case "$10,000": case "$15,000": case "$20,000": case "$25,000": return "$5,000";
				default: return "No Coverage";
			}
		}
		/// <summary>
		/// "Insured" and empty both map to "Other", and "Parent" maps to "Relative".
		/// </summary>
		private string GetDriverRelationship(string Submitted)
		{
			switch (Submitted)
			{
				case "": return "Other";
				case "Insured": return "Other";
				case "Spouse": return "Spouse";
				case "Child": return "Child";
				case "Parent": return "Relative";
				case "Relative": return "Relative";
				case "Domestic Partner": return "Other";
				case "Employee": return "Other";
				case "Other": return "Other";
				default: return "Other";
			}
		}
		/// <summary>
		/// Empty is treated as within 1000 feet; any unlisted value is returned unchanged.
		/// </summary>
		private string GetFireHydrant(string Submitted)
		{
			switch (Submitted)
			{
				case "": case "Within 1000 Feet": return "Less than 1000 ft";
				case "More than 1000 Feet": return "Greater than 1000 ft";
				default: return Submitted;
			}
		}
		/// <summary>
		/// Only $25,000 and $50,000 give "$40,000". Every other input, including a single space or
		/// empty, gives "".
		/// </summary>
		private static string GetFungusMold(string Submitted)
		{
			switch (Submitted)
			{
				case " ": case "$0": case "$10,000": return "";
				case "$25,000": case "$50,000": return "$40,000";
				default: return "";
			}
		}
		/// <summary>
		/// The lower "20/600" rental option is raised to the $30/$900 label; unlisted values give
		/// "No Coverage".
		/// </summary>
		private string GetRental(string Submitted)
		{
			switch (Submitted)
			{
				case "": case "No Coverage": return "No Coverage";
				case "20/600": case "30/900": return "$30 Per Day/$900 Maximum";
				case "40/1200": return "$40 Per Day/$1200 Maximum";
				case "50/1500": return "$50 Per Day/$1500 Maximum";
				default: return "No Coverage";
			}
		}
		/// <summary>
		/// Deductibles move to a nearby carrier option: "50" gives "$100", and "2500" or "5000"
		/// give "$1,000". Anything unrecognized, including empty, gives "$500".
		/// </summary>
		private string GetCollision(string Submitted)
		{
			switch (Submitted)
			{
				case "No Coverage": case "0": return "No Coverage";
				case "50": case "100": return "$100";
				case "200": case "250": return "$250";
				case "500": return "$500";
				case "1000": case "2500": case "5000": return "$1,000";
				default: return "$500";
			}
		}
		/// <summary>
		/// Matches collision except that only "1000" gives "$1,000"; "2500" falls to the "$500"
		/// default. Unlike its neighbours, this mapper is public.
		/// </summary>
		public string GetComprehensive(string Submitted)
		{
			switch (Submitted)
			{
				case "No Coverage": case "0": return "No Coverage";
				case "50": case "100": return "$100";
				case "200": case "250": return "$250";
				case "500": return "$500";
				case "1000": return "$1,000";
				default: return "$500";
			}
		}
		/// <summary>
		/// Output depends on quickQuote, wageLoss and appliesTo. Full quotes get just the
		/// deductible, ignoring any "+ Rel" suffix. Quick quotes get a full option label, where "+
		/// Rel" selects "Insured and Relatives". For example, "500 + Rel" with wageLoss "Excluded"
		/// gives "$10,000 500 Deductible Work Loss Excluded Insured and Relatives".
		/// </summary>
		private string GetPIP(string Submitted)
		{
			if (quickQuote != "Yes")
			{
				switch (Submitted)
				{
					case "0": return "No Deductible";
					case "250": case "250 + Rel": return "$250";
					case "500": case "500 + Rel": return "$500";
					case "1000": case "1000 + Rel": return "$1000";
					default: return "No Deductible";
				}
			}
			else
			{
				switch (Submitted)
				{
					// For a zero deductible, included wage loss ignores appliesTo. Otherwise
					// appliesTo "Insured Only" picks insured only, and any other value picks
					// insured and relatives.
					case "0": if (wageLoss == "Included") return "$10,000 Work Loss Included"; else if (appliesTo == "Insured Only") return "$10,000 Work Loss Excluded Insured Only"; else return "$10,000 Work Loss Excluded Insured and Relatives";
					case "250": if (wageLoss == "Included") return "$10,000 250 Deductible Work Loss Included Insured Only"; else return "$10,000 250 Deductible Work Loss Excluded Insured Only";
					case "250 + Rel": if (wageLoss == "Included") return "$10,000 250 Deductible Work Loss Included Insured and Relatives"; else return "$10,000 250 Deductible Work Loss Excluded Insured and Relatives";
					case "500": if (wageLoss == "Included") return "$10,000 500 Deductible Work Loss Included Insured Only"; else return "$10,000 500 Deductible Work Loss Excluded Insured Only";
					case "500 + Rel": if (wageLoss == "Included") return "$10,000 500 Deductible Work Loss Included Insured and Relatives"; else return "$10,000 500 Deductible Work Loss Excluded Insured and Relatives";
					case "1000": if (wageLoss == "Included") return "$10,000 1000 Deductible Work Loss Included Insured Only"; else return "$10,000 1000 Deductible Work Loss Excluded Insured Only";
					case "1000 + Rel": if (wageLoss == "Included") return "$10,000 1000 Deductible Work Loss Included Insured and Relatives"; else return "$10,000 1000 Deductible Work Loss Excluded Insured and Relatives";
					default: return "No Deductible";
				}
			}
		}
		/// <summary>
		/// Split and CSL limits above 50/100 are capped at "$50,000/$100,000", and "25/25" is
		/// raised to "$25,000/$50,000". An unlisted value gets the cap when handsFree is set and ""
		/// otherwise.
		/// </summary>
		private string GetUninsuredMotorist(string Submitted)
		{
			switch (Submitted)
			{
				case "No Coverage": return "None";
				case "10/20": return "$10,000/$20,000";
				case "15/30": return "$15,000/$30,000";
				case "25/25": case "25/50": return "$25,000/$50,000";
				case "50/50": case "50/100": case "100/100": case "100/300":
				case "250/250": case "300/300": case "500/500": case "1000/1000": return "$50,000/$100,000";
				case "55 CSL": return "$25,000/$50,000";
				case "100 CSL": case "300 CSL": case "500 CSL": case "500 CSL500/500": return "$50,000/$100,000";
				default: if (handsFree) return "$50,000/$100,000"; else return "";
			}
		}
		/// <summary>
		/// "2500" rounds up to "$3,000", and anything from 5000 upward gives "$5,000". Unlisted
		/// values follow the same handsFree rule as the other liability mappers.
		/// </summary>
		private string GetMedicalPayment(string Submitted)
		{
			switch (Submitted)
			{
				case "None": return "No Coverage";
				case "500": case "1000": return "$1,000";
				case "2000": return "$2,000";
				case "2500": return "$3,000";
				case "5000": case "10000": case "15000": case "25000": case "50000": case "100000": return "$5,000";
				default: if (handsFree) return "$5,000"; else return "";
			}
		}
		/// <summary>
		/// "State Minimum" gives "$10,000", "15000" is raised to "$25,000", and amounts above
		/// $100,000 are capped at "$100,000". An unlisted value gives "$50,000" only when handsFree
		/// is set.
		/// </summary>
		private string GetPropertyDamage(string Submitted)
		{
			switch (Submitted)
			{
				case "State Minimum": case "10000": return "$10,000";
				case "15000": case "25000": return "$25,000";
				case "50000": return "$50,000";
				case "100000": case "250000": case "500000": return "$100,000";
				default: if (handsFree) return "$50,000"; else return "";
			}
		}
		/// <summary>
		/// CSL labels are mapped to split limits, and "1000/1000" is capped at "$500,000/$500,000".
		/// Unlike uninsured motorist, "No Coverage" stays "No Coverage".
		/// </summary>
		private string GetBodilyInjury(string Submitted)
		{
			switch (Submitted)
			{
				case "No Coverage": return "No Coverage";
				case "10/20": return "$10,000/$20,000";
				case "15/30": return "$15,000/$30,000";
				case "25/25": case "25/50": return "$25,000/$50,000";
				case "50/50": case "50/100": return "$50,000/$100,000";
				case "100/100": case "100/300": return "$100,000/$300,000";
				case "250/500": return "$250,000/$500,000";
				case "300/300": case "500/500": return "$500,000/$500,000";
				case "1000/1000": return "$500,000/$500,000";
				case "55 CSL -or- 50/50/50": return "$25,000/$50,000";
				case "100 CSL -or- 100/100/100": return "$50,000/$100,000";
				case "300 CSL -or- 300/300/250": case "300 CSL -or- 300/300/300": return "$100,000/$300,000";
				case "500 CSL -or- 500/500/500": return "$500,000/$500,000";
				default: if (handsFree) return "$50,000/$100,000"; else return "";
			}
		}
		/// <summary>
		/// Empty, "No" and unlisted values all give "None".
		/// </summary>
		private string GetSR22FR44(string Submitted)
		{
			switch (Submitted)
			{
				case "": case "No": return "None";
				case "SR-22 Required": return "SR22";
				case "FR-44 Required": return "FR44";
				default: return "None";
			}
		}
		/// <summary>
		/// Expired, cancelled and unlicensed drivers all map to "Not Applicable", while empty and
		/// unlisted values give "Active".
		/// </summary>
		private string GetLicenseStatus(string Submitted)
		{
			switch (Submitted)
			{
				case "": case "Valid": return "Active";
				case "Permit": return "Learners Permit";
				case "Expired": return "Not Applicable";
				case "Suspended": return "Suspended";
				case "Cancelled": return "Not Applicable";
				case "Not Licensed": return "Not Applicable";
				case "Permanently Revoked": return "Revoked";
				default: return "Active";
			}
		}
		/// <summary>
		/// Groups degrees into the general education labels; unlisted values give "Unknown".
		/// </summary>
		private string GetEducationLevel(string Submitted)
		{
			switch (Submitted)
			{
				case "None": case "No High School Diploma": return "No High School Diploma/GED";
				case "High School Diploma": case "GED": return "High School Diploma or GED";
				case "Some College - No Degree": case "Some College Courses": return "Some College";
				case "Vocational/Technical Degree": return "Vocational/Trade School Degree";
				case "Associates Degree": case "Bachelors": case "Bachelors Degree": return "College Degree";
				case "Masters": case "Masters Degree": case "Phd": case "Medical Degree": case "Law Degree": return "Graduate Work or Degree";
				default: return "Unknown";
			}
		}
		/// <summary>
		/// A separate table with the SC label set; unlike GetEducationLevel, unlisted values give
		/// "Other", as do some college and vocational entries.
		/// </summary>
		private string GetEducationLevelSC(string Submitted)
		{
			switch (Submitted)
			{
				case "None": case "No High School Diploma": return "Other";
				case "High School Diploma": case "GED": return "High School";
				case "Some College - No Degree": case "Some College Courses": case "Vocational/Technical Degree": return "Other";
				case "Associates Degree": return "Associate";
				case "Bachelors": case "Bachelors Degree": return "Bachelor";
				case "Masters": case "Masters Degree": return "Master";
				case "Phd": case "Medical Degree": case "Law Degree": return "Ph.D";
				default: return "Other";
			}
		}
		/// <summary>
		/// Returns (status, industry). Retired, disabled, unemployed and student get an empty
		/// industry, while homemakers count as "Employed" in the Homemaker industry. Both category
		/// names and job titles are accepted, so "Sales" and "Business/Sales/Office" give the same
		/// pair. Unlisted values give ("Employed", "Other").
		/// </summary>
		private Tuple<string, string> GetEmploymentStatus(string Submitted)
		{
			switch (Submitted)
			{
				case "Homemaker/House person": case "Homemaker": return Tuple.Create("Employed", "Homemaker");
				case "Retired": return Tuple.Create("Retired", "");
				case "Disabled": return Tuple.Create("Permanent Disability", "");
				case "Unemployed": return Tuple.Create("Unemployed", "");
				case "Student": return Tuple.Create("Student", "");
				case "Agriculture/Forestry/Fishing": case "Farming/Forestry": return Tuple.Create("Employed", "Agriculture/Forest/Fishing");
				case "Art/Design/Media": return Tuple.Create("Employed", "Art/Design/Media");
				case "Banking/Finance/Real Estate": case "Finance/Banking": return Tuple.Create("Employed", "Bank/Finance/Real Estate");
				case "Business/Sales/Office": case "Sales": return Tuple.Create("Employed", "Business/Sales/Office");
				case "Manager": case "Retail Clerk": case "Office/Clerical Worker": return Tuple.Create("Employed", "Other");
				case "Construction/Energy Trades": case "Construction Mining": return Tuple.Create("Employed", "Construction/Energy Trades");
				case "Education/Library": case "Education": return Tuple.Create("Employed", "Education/Library");
				case "Engineer/Architect/Science/Math": case "Technical/Engineer/Science/Research": return Tuple.Create("Employed", "Engineer/Arch./Sci/Math");
				case "Government/Military": return Tuple.Create("Employed", "Government/Military");
				case "Information Technology": return Tuple.Create("Employed", "Information Technology");
				case "Technical/Enginer": return Tuple.Create("Employed", "Engineer/Arch./Sci/Math");
				case "Insurance": return Tuple.Create("Employed", "Insurance");
				case "Legal/Law Enforcement/Security": case "Police/Public Safety/Military": case "Legal": return Tuple.Create("Employed", "Legal/Law Enf/Security");
				case "Maintenance/Repair/Housekeeping": case "Maintenance Repair": return Tuple.Create("Employed", "Maint/Repair/Housekeeping");
				case "Manufacturing/Production": case "Manufacturing Worker": return Tuple.Create("Employed", "Manufacturing/Production");
				case "Medical/Social Services/Religion": return Tuple.Create("Employed", "Medical/Soc Svc/Religion");
				case "Personal Care/Service": case "Healthcare": return Tuple.Create("Employed", "Personal Care/Service");
				case "Restaurant/Hotel Services": case "Restaurant/Hotel Service": return Tuple.Create("Employed", "Restaurant/Hotel Services");
				case "Sports/Recreation": return Tuple.Create("Employed", "Sports/Recreation");
				case "Travel/Transportation/Warehousing": case "Transportation/Driver": return Tuple.Create("Employed", "Travel/Transport/Warehouse");
				case "Other": return Tuple.Create("Employed", "Other");
				default: return Tuple.Create("Employed", "Other");
			}
		}
		/// <summary>
		/// Empty gives "Owned" and "Lien" gives "Financed"; any other value is returned unchanged.
		/// </summary>
		private string GetOwnership(string Submitted)
		{
			switch (Submitted)
			{
				case "": case "Owned": return "Owned";
				case "Leased": return "Leased";
				case "Lien": return "Financed";
				default: return Submitted;
			}
		}
		/// <summary>
		/// "Farming" counts as "Business", and empty or unlisted values give "Work".
		/// </summary>
		private string GetPrimaryUse(string Submitted)
		{
			switch (Submitted)
			{
				case "": return "Work";
				case "Business": return "Business";
				case "Farming": return "Business";
				case "Pleasure": return "Pleasure";
				case "To Work": return "Work";
				case "To School": return "School";
				default: return "Work";
			}
		}
		/// <summary>
		/// Only an exact "No" returns "No"; every other value returns "Yes".
		/// </summary>
		private string GetAntiLockBrakes(string Submitted)
		{
			switch (Submitted)
			{
				case "": return "Yes";
				case "No": return "No";
				case "Yes": return "Yes";
				default: return "Yes";
			}
		}
		/// <summary>
		/// "Both Active and Passive" maps to "Passive Disabling"; unlisted values give "None".
		/// </summary>
		private string GetAntiTheft(string Submitted)
		{
			switch (Submitted)
			{
				case "": case "None": return "None";
				case "Active": return "Active Disabling";
				case "Alarm Only": return "Alarm";
				case "Passive": return "Passive Disabling";
				case "Vehicle Recovery System": return "Vehicle Recovery";
				case "Both Active and Passive": return "Passive Disabling";
				case "VIN# Etching": return "VIN Glass Etching";
				default: return "None";
			}
		}
		/// <summary>
		/// Any airbag combination gives "Airbags", and only automatic seatbelts alone give "Passive
		/// Restraint".
		/// </summary>
		private string GetRestraints(string Submitted)
		{
			switch (Submitted)
			{
				case "": case "None": return "None";
				case "Automatic Seatbelts": return "Passive Restraint";
				case "Airbag (Drvr Side)": case "Auto Stbelts/Drvr Airbag": case "Airbag Both Sides": case "Auto Stbelts/Airbag Both": return "Airbags";
				default: return "None";
			}
		}
		/// <summary>
		/// Only 10%, 25% and 50% pass through; anything else gives "No Coverage".
		/// </summary>
		private string GetOrdinanceOrLaw(string Submitted)
		{
			switch (Submitted)
			{
				case "": return "No Coverage";
				case "10%": return "10%";
				case "25%": return "25%";
				case "50%": return "50%";
				default: return "No Coverage";
			}
		}
		/// <summary>
		/// "$15,000" is raised to "$20,000", amounts from $25,000 upward are capped at "$25,000",
		/// and empty or unlisted values give "No Coverage".
		/// </summary>
		private string GetScreenCoverage(string Submitted)
		{
			switch (Submitted)
			{
				case "$5,000": return "$5,000";
				case "$10,000": return "$10,000";
				case "$15,000": return "$20,000";
				case "$20,000": return "$20,000";
				case "$25,000": case "$30,000": case "$40,000": case "$50,000": return "$25,000";
				default: return "No Coverage";
			}
		}
		private string GetHurricaneDeductible(string Submitted)
		{
			switch (Submitted)
			{
				case "Excluded": return "Exclude Wind";
				case "$500": case "$1,000": return "$500";
				// "1%" and "3%" both become "2%". Only "1%" appends a note to addDesc, and each
				// such call appends it again.
				case "1%": case "2%": case "3%": if (Submitted == "1%") addDesc += " Quoted with 2% Hurr Deductible."; return "2%";
				case "5%": return "5%";
				case "10%": return "10%";
				default: return "2%";
			}
		}
		/// <summary>
		/// Returned amounts drop the thousands comma, so "$1,000" gives "$1000". Empty and "$0"
		/// give "$500", and unlisted values pass through unchanged.
		/// </summary>
		private string GetAOPDeductible(string Submitted)
		{
			switch (Submitted)
			{
				case "": case "$0": case "$500": return "$500";
				case "$1,000": return "$1000";
				case "$2,500": return "$2500";
				case "$5,000": return "$5000";
				default: return Submitted;
			}
		}
		/// <summary>
		/// Empty and "$0" give "$1,000", and "$4,000" and "$10,000" give "$5,000"; unlisted values
		/// pass through unchanged.
		/// </summary>
		private string GetCoverageF(string Submitted)
		{
			switch (Submitted)
			{
				case "": case "$0": case "$1,000": return "$1,000";
				case "$2,000": return "$2,000";
				case "$3,000": return "$3,000";
				case "$4,000": case "$5,000": case "$10,000": return "$5,000";
				default: return Submitted;
			}
		}
		/// <summary>
		/// Empty and "$0" give "$100,000", and "$400,000" and "$1,000,000" give "$500,000";
		/// unlisted values pass through unchanged.
		/// </summary>
		private string GetCoverageE(string Submitted)
		{
			switch (Submitted)
			{
				case "": case "$0": case "$100,000": return "$100,000";
				case "$200,000": return "$200,000";
				case "$300,000": return "$300,000";
				case "$400,000": case "$500,000": case "$1,000,000": return "$500,000";
				default: return Submitted;
			}
		}
		#endregion AAA Types to end get new code
	}
}
