/*
 * Drives three consecutive Premier pages in the browser: the quick quote form, the geo page and
 * the basic coverages page. Each page method first fills fields, guarded by a per-page visited
 * flag so the filling happens only once. It then either clicks Next itself in handsFree mode or
 * asks the user to verify and continue. Finally it polls until that page's div is gone or
 * QRGlobals.CancelQuoting or QRGlobals.NextSite is set. Field values come from shared fields such
 * as coverageA, constructionType and hurricaneDeductible. PremierBasicCoverages may replace
 * coverageA and recompute the coverage B and C values before writing them. Any setter that reports
 * "NoPage" makes the method return "Closed Unexpectedly" at once; otherwise the result is "".
 */
using System;


using System.IO;




using System.Windows.Automation;



using System.Linq;







using DocumentFormat.OpenXml.Bibliography;

using RestSharp.Serialization.Json;

using System.Diagnostics;

using DocumentFormat.OpenXml.Drawing.Charts;

using CyviRix.Automation;



namespace CyviRix

{
	public sealed partial class Site_SouthernOak_Home : WebSitePropertyCarrier, IDisposable

	{

		/// <summary>
		/// Always waits once for waitTime, then keeps waiting in further waitTime steps while a
		/// visible div with class spinnerCover is found. It gives up once CF.ElapsedTime from the
		/// start reaches 30, even if the spinner is still showing. Nothing is returned, so callers
		/// cannot tell a cleared spinner from a hit cap.
		/// </summary>
		private void WaitForPremierSpinner(int waitTime = 1)

		{

			CF.WaitUsingTicks(waitTime);

			var dtStart = DateTime.Now;

			while (browser.DivByClassIsVisible("spinnerCover")&&CF.ElapsedTime(dtStart)<30)

				CF.WaitUsingTicks(waitTime);

		}



		/// <summary>
		/// Fills the form only on the first call; later calls go straight to the eligibility text
		/// check, the error check and the wait for the page to change. The visited flag is set
		/// before any field is written, so a run cut short by "NoPage" is not refilled on a later
		/// call.
		/// </summary>
		string PremierQuickQuotePage()

		{



			infoBox.Update(browser.SafehWnd(), "Premier Quick Quote Page", LogFileName, false);

			if (!PremierQuickQuotePageVisited)

			{

				PremierQuickQuotePageVisited = true;

				infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName, false);

				// Each text field gets the same options and then explicit input and blur
				// dispatches, so page scripts listening for those events see the value. Select
				// lists further down rely only on the DispatchChange option.
				if (browser.TextBoxByIdSetValue("General.Basic.effectiveDate", policyEffectiveDate, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage")

					return "Closed Unexpectedly";

				browser.ElementByIdDispatchInput("General.Basic.effectiveDate");

				browser.ElementByIdDispatchBlur("General.Basic.effectiveDate");

				// Lets the spinnerCover div clear after the date is entered, so the following
				// setters do not run while the page is covered.
				WaitForPremierSpinner(1);



				infoBox.Update(browser.SafehWnd(), "Setting Construction Type", LogFileName, false);

				// && binds tighter than ||, so the mixed-construction test needs both of its
				// parts, while Construction "Hardiplank Siding" alone is enough. Example:
				// Construction "Brick", ConstructionType "Mixed Masonry-Frame", FrameConstruction
				// "Hardiplank Siding" gives "Hardiplank". In any other case constructionType keeps
				// whatever value it already held.
				if (ho.Construction == "Hardiplank Siding" || ho.ConstructionType == "Mixed Masonry-Frame" && ho.FrameConstruction == "Hardiplank Siding") constructionType = "Hardiplank";

				if (browser.SelectListByIdSetBySelection("General.Basic.construction", constructionType, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage")

					return "Closed Unexpectedly";



				infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName, false);

				if (browser.TextBoxByIdSetValue("General.Basic.yearBuilt", ho.YearBuilt, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage")

					return "Closed Unexpectedly";

				browser.ElementByIdDispatchInput("General.Basic.yearBuilt");

				browser.ElementByIdDispatchBlur("General.Basic.yearBuilt");



				infoBox.Update(browser.SafehWnd(), "Setting Roof Year", LogFileName, false);

				if (browser.TextBoxByIdSetValue("General.Basic.renovationRoofYears", ho.UpdateRoofYear, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage")

					return "Closed Unexpectedly";

				browser.ElementByIdDispatchInput("General.Basic.renovationRoofYears");

				browser.ElementByIdDispatchBlur("General.Basic.renovationRoofYears");



				infoBox.Update(browser.SafehWnd(), "Setting Square Feet", LogFileName, false);

				// The only setter on this page that also passes "DontVerify".
				if (browser.TextBoxByIdSetValue("General.Basic.squareFootage", ho.SquareFeet, new string[] { "NoRegEx", "Highlight", "DontVerify", "DispatchChange" }) == "NoPage")

					return "Closed Unexpectedly";

				browser.ElementByIdDispatchInput("General.Basic.squareFootage");

				browser.ElementByIdDispatchBlur("General.Basic.squareFootage");



				infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName, false);

				if (browser.TextBoxByIdSetValue("General.Basic.namedInsured.firstName", client.NameFirst, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage")

					return "Closed Unexpectedly";

				browser.ElementByIdDispatchInput("General.Basic.namedInsured.firstName");

				browser.ElementByIdDispatchBlur("General.Basic.namedInsured.firstName");



				// A blank or whitespace middle name leaves that field untouched, with no input or
				// blur events.
				if (!string.IsNullOrWhiteSpace(client.NameMiddle))

				{

					infoBox.Update(browser.SafehWnd(), "Setting Middle Name", LogFileName, false);

					if (browser.TextBoxByIdSetValue("General.Basic.namedInsured.middleName", client.NameMiddle, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage")

						return "Closed Unexpectedly";

					browser.ElementByIdDispatchInput("General.Basic.namedInsured.middleName");

					browser.ElementByIdDispatchBlur("General.Basic.namedInsured.middleName");

				}

				infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName, false);

				if (browser.TextBoxByIdSetValue("General.Basic.namedInsured.lastName", client.NameLast, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage")

					return "Closed Unexpectedly";

				browser.ElementByIdDispatchInput("General.Basic.namedInsured.lastName");

				browser.ElementByIdDispatchBlur("General.Basic.namedInsured.lastName");



				infoBox.Update(browser.SafehWnd(), "Setting Distance to Fire Hydrant", LogFileName, false);

				if (browser.TextBoxByIdSetValue("General.Basic.distanceToFireHydrant", fireHydrantDistance, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage")

					return "Closed Unexpectedly";

				browser.ElementByIdDispatchInput("General.Basic.distanceToFireHydrant");

				browser.ElementByIdDispatchBlur("General.Basic.distanceToFireHydrant");



				infoBox.Update(browser.SafehWnd(), "Setting Distance to Fire Station", LogFileName, false);

				if (browser.TextBoxByIdSetValue("General.Basic.distanceToFireStation", fireStationDistance, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage")

					return "Closed Unexpectedly";

				browser.ElementByIdDispatchInput("General.Basic.distanceToFireStation");

				browser.ElementByIdDispatchBlur("General.Basic.distanceToFireStation");



				infoBox.Update(browser.SafehWnd(), "Setting Property Addresss", LogFileName, false);

				if (browser.TextBoxByIdSetValue("General.Basic.propertyAddress.address1", ho.Address, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage")

					return "Closed Unexpectedly";

				browser.ElementByIdDispatchInput("General.Basic.propertyAddress.address1");

				browser.ElementByIdDispatchBlur("General.Basic.propertyAddress.address1");



				// The second address line is written only when it has visible text; otherwise the
				// box is left as the page has it.
				if (!string.IsNullOrWhiteSpace(ho.Address2))

				{

					infoBox.Update(browser.SafehWnd(), "Setting Property Address 2", LogFileName, false);

					if (browser.TextBoxByIdSetValue("General.Basic.propertyAddress.address2", ho.Address2, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage")

						return "Closed Unexpectedly";

					browser.ElementByIdDispatchInput("General.Basic.propertyAddress.address2");

					browser.ElementByIdDispatchBlur("General.Basic.propertyAddress.address2");

				}



				infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName, false);

				if (browser.TextBoxByIdSetValue("General.Basic.propertyAddress.addressCity", ho.City, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage")

					return "Closed Unexpectedly";

				browser.ElementByIdDispatchInput("General.Basic.propertyAddress.addressCity");

				browser.ElementByIdDispatchBlur("General.Basic.propertyAddress.addressCity");



				// Two back-to-back waits mean the spinner must be found absent at two separate
				// checks, with a 3-step wait before each, before the zip box is read. A spinner
				// that appears after the first check is therefore still waited out.
				WaitForPremierSpinner(3);

				WaitForPremierSpinner(3);



				// The zip is written only if the box is blank or whitespace after the city was
				// entered. Any value already present is kept, whatever it is.
				if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("General.Basic.propertyAddress.addressZip")))

				{

					infoBox.Update(browser.SafehWnd(), "Setting Zip Code", LogFileName, false);

					if (browser.TextBoxByIdSetValue("General.Basic.propertyAddress.addressZip", ho.Zip, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage")

						return "Closed Unexpectedly";

					browser.ElementByIdDispatchInput("General.Basic.propertyAddress.addressZip");

					browser.ElementByIdDispatchBlur("General.Basic.propertyAddress.addressZip");

					WaitForPremierSpinner(3);

					WaitForPremierSpinner(3);

				}



				infoBox.Update(browser.SafehWnd(), "Setting Roof Shape", LogFileName, false);

				if (browser.SelectListByIdSetBySelection("General.Basic.roofShape", roofShape, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage")

					return "Closed Unexpectedly";



				// The five wind-related selects are set only when HaveWindMitForm is true and
				// HurricaneDeductible is not exactly "Excluded". Otherwise all five are left
				// untouched.
				if (ho.HaveWindMitForm &&ho.HurricaneDeductible!="Excluded")

				{

					infoBox.Update(browser.SafehWnd(), "Setting Roof Cover", LogFileName, false);

					if (browser.SelectListByIdSetBySelection("General.Basic.roofCover", roofCovering, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage")

						return "Closed Unexpectedly";



					infoBox.Update(browser.SafehWnd(), "Setting Opening Protection", LogFileName, false);

					if (browser.SelectListByIdSetBySelection("General.Basic.openingProtection", openingProtection, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage")

						return "Closed Unexpectedly";



					infoBox.Update(browser.SafehWnd(), "Setting Roof to Wall Attachment", LogFileName, false);

					if (browser.SelectListByIdSetBySelection("General.Basic.roofToWallAttachment", roofWallConnection, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage")

						return "Closed Unexpectedly";



					infoBox.Update(browser.SafehWnd(), "Setting Roof Deck Attachment", LogFileName, false);

					if (browser.SelectListByIdSetBySelection("General.Basic.roofDeckAttachment", roofDeckAttachment, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage")

						return "Closed Unexpectedly";



					infoBox.Update(browser.SafehWnd(), "Setting SWR", LogFileName, false);

					if (browser.SelectListByIdSetBySelection("General.Basic.secWaterResistance", secondaryWaterResistance, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage")

						return "Closed Unexpectedly";

				}



				infoBox.Update(browser.SafehWnd(), "Setting Coverage A", LogFileName, false);

				if (browser.TextBoxByIdSetValue("General.Basic.coverageA", coverageA, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage")

					return "Closed Unexpectedly";

				browser.ElementByIdDispatchInput("General.Basic.coverageA");

				browser.ElementByIdDispatchBlur("General.Basic.coverageA");

				// Waits after coverage A so the stories, units and credit score fields are not set
				// while the spinner covers the page.
				WaitForPremierSpinner(1);



                // Stories are written only when that text box exists, so the same sequence works
                // whether or not the form shows it.
                if (browser.TextBoxByIdExists("General.Basic.numberOfStories"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Stories", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("General.Basic.numberOfStories", stories, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage")
                        return "Closed Unexpectedly";
                    browser.ElementByIdDispatchInput("General.Basic.numberOfStories");
                    browser.ElementByIdDispatchBlur("General.Basic.numberOfStories");
                }

				// Form types containing "HO-6" also get the number of apartments and a typed
				// coverage C amount. The match is case-sensitive.
				if (ho.FormType.Contains("HO-6"))

				{

					infoBox.Update(browser.SafehWnd(), "Setting Number of Units", LogFileName, false);

					if (browser.TextBoxByIdSetValue("General.Basic.numberOfApartments", unitsInBuilding, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage")

						return "Closed Unexpectedly";

					browser.ElementByIdDispatchInput("General.Basic.numberOfApartments");

					browser.ElementByIdDispatchBlur("General.Basic.numberOfApartments");

					infoBox.Update(browser.SafehWnd(), "Setting Coverage C", LogFileName, false);

					if (browser.TextBoxByIdSetValue("General.Basic.coverageC", coverageC, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage")

						return "Closed Unexpectedly";

					browser.ElementByIdDispatchInput("General.Basic.coverageC");

					browser.ElementByIdDispatchBlur("General.Basic.coverageC");

					WaitForPremierSpinner(1);

				}

				infoBox.Update(browser.SafehWnd(), "Setting Preliminary Credit Score", LogFileName, false);

				// The select id is used as it stands; it receives assumedCreditScore.
				if (browser.SelectListByIdSetBySelection("General.Basic.frbAgent", assumedCreditScore, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage")
					return "Closed Unexpectedly";
				WaitForPremierSpinner(1);

			}

			// Runs on every call, not just the first, and needs the exact cell text including the
			// trailing "-S02". Each call that finds it appends to addDesc and pqMessages again.
			if (browser.TableCellByTextExists("There is capacity in this zip code; however this risk does not meet current portfolio eligibility. Please contact Underwriting for consideration.-S02"))

			{

				addDesc += " Risk Ineligible, please contact underwriting for consideration.";

				pqMessages += "There is capacity in this zip code; however this risk does not meet current portfolio eligibility. Please contact Underwriting for consideration.\r\n";

			}



			// When CheckForErrors reports closed, neither the Next click nor the user prompt
			// happens, but the wait loop below still runs.
			closed = CheckForErrors();



			if (!closed)

			{

				// The first hands-free attempt clicks a button by name. The retries in the loop
				// click by text instead.
				if (handsFree)

				{

					WaitForPremierSpinner(1);

					infoBox.Update(browser.SafehWnd(), "Quick Quote Page Complete - Clicked Geo", LogFileName, false);

					browser.ButtonByNameClick("Next");

				}

				else

				{

					// Unlike the progress updates, this passes true as the last argument, marking
					// the message the user must act on.
					infoBox.Update(browser.SafehWnd(), "Quick Quote Page Complete.  Verify Entries and Click Next to continue", LogFileName, true);

				}

			}

			// dtNow is a shared field, reset here and again after each retry. In hands-free mode,
			// Next is clicked again each time more than 10 has elapsed while the div matching
			// "Quick Quote Information_" as a regex still exists. In manual mode the loop waits
			// without limit until the page changes or a cancel or next-site flag is set.
			dtNow = DateTime.Now;

			while (browser.DivByIdExists("Quick Quote Information_", new string[] { "UseRegEx" }) && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)

			{

				CF.WaitUsingTicks(1);

				if (handsFree && CF.ElapsedTime(dtNow) > 10)

				{

					browser.ButtonByTextClick("Next");

					dtNow = DateTime.Now;

				}

			}



			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);

			WaitForPremierSpinner(1);

			// "" is also returned when the loop ended because of CancelQuoting or NextSite, so
			// callers must check those flags themselves.
			return "";

		}



		/// <summary>
		/// Fills no fields. The visited flag is recorded but nothing in this method depends on it.
		/// </summary>
		string PremierGeoPage()

		{

			infoBox.Update(browser.SafehWnd(), "Premier Geo Page", LogFileName, false);

			if (!PremierGeoPageVisited)

			{

				PremierGeoPageVisited = true;

			}



			dtNow = DateTime.Now;

			while (browser.DivByIdExists("Geocode Applied Information_", new string[] { "UseRegEx" }) && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)

			{

				CF.WaitUsingTicks(1);

				// The else branch runs on every pass where the hands-free timeout has not fired,
				// which includes every pass in manual mode. Next is therefore clicked twice per
				// pass in either mode, with 2-step pauses.
				if (handsFree && CF.ElapsedTime(dtNow) > 10)

				{

					browser.ButtonByTextClick("Next", new string[] { "Highlight" });

					dtNow = DateTime.Now;

				}

				else

				{

					WaitForPremierSpinner(1);

					infoBox.Update(browser.SafehWnd(), "Geo Page Complete - Clicked Next", LogFileName, false);

					browser.ButtonByTextClick("Next", new string[] { "Highlight" });

					CF.WaitUsingTicks(2);

					infoBox.Update(browser.SafehWnd(), "Clicked Next Again", LogFileName, false);

					browser.ButtonByTextClick("Next");

					CF.WaitUsingTicks(2);

				}

			}
			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
			WaitForPremierSpinner(1);

			return "";

		}



		/// <summary>
		/// On the first visit it settles coverageA, then derives the coverage B and C values when
		/// ho.RCE is set. It then writes the coverages, deductibles and coverages E and F. Every
		/// later call only repeats the Next or prompt step and the wait loop.
		/// </summary>
		string PremierBasicCoverages()

		{
            infoBox.Update(browser.SafehWnd(), "Premier Basic Coverage", LogFileName, false);
            if (!PremierBasicCoveragesVisited)

			{

				PremierBasicCoveragesVisited = true;

				if (ho.RCE)

				{

					// A blank result from GetRCEAmountAll leads to the estimator path. A non-blank
					// result is taken as coverageA directly.
					var output = QRGlobals.GetRCEAmountAll(CarrierName, "MSB", browser.SafehWnd(),handsFree);

					string coverageCPercent;

					if (string.IsNullOrWhiteSpace(output))

					{

						// Cleared first so that a value left from an earlier run is not mistaken
						// for the estimator's new result.
						QRGlobals.RCEValue = "";

						infoBox.Update(browser.SafehWnd(), "Clicked Estimate Replacement Cost", LogFileName, false);

						var cRes3 = browser.ButtonByIdClick("Coverages.Basic.", new string[] { "Highlight", "RealClick" });

						if (cRes3 == "NoPage")

							return "Closed Unexpectedly";



						WaitForPremierSpinner(1);

						CF.WaitUsingTicks(2);

						// The using block disposes the estimator even when StartRCE throws. The
						// exception is written to both logs and swallowed, so quoting continues
						// and coverageA keeps its earlier value.
						using (var RCE = new Site_MSB_RCE(belmeRo, browser, CarrierName, LogFileName, client, ho, handsFree, browserType, false, false, "", ""))

						{

							try

							{

								RCE.StartRCE();

							}

							catch (Exception e)

							{

								Logging.writeLog("Error occurred in " + RCE.CarrierName + " and recorded to the " + RCE.LogFileName + " Log File", "BelmeRo");

								Logging.writeLog("ERROR - " + e.Message + Environment.NewLine + e.StackTrace, RCE.LogFileName);

							}

						}

						// coverageA changes only when the estimator left a non-empty
						// QRGlobals.RCEValue; otherwise the prior amount stays.
						if (!string.IsNullOrEmpty(QRGlobals.RCEValue))

							coverageA = CF.RoundUp(QRGlobals.RCEValue, 1000);



						// Clicked whether or not StartRCE succeeded.
						cRes3 = browser.ButtonByTextClick("RCE Evaluation Complete");

						if (cRes3 == "NoPage")

							return "Closed Unexpectedly";



						WaitForPremierSpinner(1);

						CF.WaitUsingTicks(2);

					}

					else

					{

						coverageA = output;

					}



					// The percent is computed from coverageA and ho.CoverageB when
					// ho.CoverageBPercent is "Custom" or blank; otherwise it is taken as given.
					// covBPct is a field, so when ho.RCE is false, the value from an earlier step
					// is what reaches the select further down.
					if (ho.CoverageBPercent == "Custom" || string.IsNullOrWhiteSpace(ho.CoverageBPercent))

						covBPct = CF.GetCoverageBPercent(coverageA, ho.CoverageB);

					else

						covBPct = ho.CoverageBPercent;

					// Overwritten further down with GetCoverageBPct(covBPct, true) before the
					// select is set, so this false variant is not what the page receives.
					coverageBPct = GetCoverageBPct(covBPct, false);



					// A given ho.CoverageB wins; otherwise the amount is derived from coverageA
					// and covBPct. coverageB itself is not written to the page in this method.
					if (!string.IsNullOrWhiteSpace(ho.CoverageB))

						coverageB = CF.GetNumbersOnly(ho.CoverageB);

						else

						coverageB = CF.GetNumbersOnly(CF.GetCoverageBFromPercent(coverageA, covBPct));



					// Same rule as coverage B. The percent here is local, and coverageCPct carries
					// its mapped form to the select.
					if (ho.CoverageCPercent == "Custom" || string.IsNullOrWhiteSpace(ho.CoverageCPercent))

						coverageCPercent = CF.GetCoverageCPercent(coverageA, ho.CoverageC);

					else

						coverageCPercent = ho.CoverageCPercent;

					coverageCPct = GetCoverageCPct(coverageCPercent);



					// Both branches pass through CF.RoundUp with 10. The amount is typed into the
					// page only on the HO-6 path.
					if (!string.IsNullOrWhiteSpace(ho.CoverageC))

						coverageC = CF.RoundUp(CF.GetNumbersOnly(ho.CoverageC), 10);

					else

						coverageC = CF.RoundUp(CF.GetNumbersOnly(CF.GetCoverageCByPercent(coverageA, coverageCPercent)), 10);



				}

				// Runs whether or not ho.RCE is set. The box is rewritten only when its digits
				// differ from coverageA, which avoids an extra change and spinner cycle.
				if (coverageA != CF.GetNumbersOnly(browser.TextBoxByIdGetValue("Coverages.Basic.coverageA")))

				{

					infoBox.Update(browser.SafehWnd(), "Setting Coverage A", LogFileName, false);

					if (browser.TextBoxByIdSetValue("Coverages.Basic.coverageA", coverageA, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage")

						return "Closed Unexpectedly";

					browser.ElementByIdDispatchInput("Coverages.Basic.coverageA");

					browser.ElementByIdDispatchBlur("Coverages.Basic.coverageA");

					WaitForPremierSpinner(1);

				}



				// Non-HO-6 forms take coverages B and C as percentage selects. HO-6 forms take
				// only a typed coverage C amount.
				if (!ho.FormType.Contains("HO-6"))
				{

					coverageBPct = GetCoverageBPct(covBPct, true);

					infoBox.Update(browser.SafehWnd(), "Setting Coverage B", LogFileName, false);

					if (browser.SelectListByIdSetBySelection("Coverages.Basic.coverageBPercentage", coverageBPct, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage")

						return "Closed Unexpectedly";

					WaitForPremierSpinner(1);



					infoBox.Update(browser.SafehWnd(), "Setting Coverage C", LogFileName, false);

					if (browser.SelectListByIdSetBySelection("Coverages.Basic.coverageCPercentage", coverageCPct, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage")

						return "Closed Unexpectedly";

					WaitForPremierSpinner(1);
				}
				else
				{
					if (coverageC != CF.GetNumbersOnly(browser.TextBoxByIdGetValue("Coverages.Basic.coverageC")))

					{

						infoBox.Update(browser.SafehWnd(), "Setting Coverage C", LogFileName, false);

						// The only setter in this method without "NoRegEx".
						if (browser.TextBoxByIdSetValue("Coverages.Basic.coverageC", coverageC, new string[] { "Highlight", "DispatchChange" }) == "NoPage")

							return "Closed Unexpectedly";

						browser.ElementByIdDispatchInput("Coverages.Basic.coverageC");

						browser.ElementByIdDispatchBlur("Coverages.Basic.coverageC");

						WaitForPremierSpinner(1);

					}

				}

				// Called before the AOP and hurricane selects that read AOPDeductible and
				// hurricaneDeductible.
				SetAopHurricaneDeductible(true);

				infoBox.Update(browser.SafehWnd(), "Setting All other Perils", LogFileName, false);

				if (browser.SelectListByIdSetBySelection("Coverages.Basic.aopDeductible", AOPDeductible, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage")

					return "Closed Unexpectedly";

				WaitForPremierSpinner(1);



				// coverageE and coverageF are recomputed from ho each time, right before their
				// selects are set.
				coverageE = GetCoverageE(ho.CoverageE, true);

				infoBox.Update(browser.SafehWnd(), "Setting Coverage E", LogFileName, false);

				if (browser.SelectListByIdSetBySelection("Coverages.Basic.coverageE", coverageE, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage")

					return "Closed Unexpectedly";

				WaitForPremierSpinner(1);



				infoBox.Update(browser.SafehWnd(), "Setting Hurricane Deductible", LogFileName, false);

				if (browser.SelectListByIdSetBySelection("Coverages.Basic.hurricaneDeductible", hurricaneDeductible, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage")

					return "Closed Unexpectedly";

				WaitForPremierSpinner(1);



				coverageF = GetCoverageF(ho.CoverageF, true);

				infoBox.Update(browser.SafehWnd(), "Setting Coverage F", LogFileName, false);

				if (browser.SelectListByIdSetBySelection("Coverages.Basic.coverageF", coverageF, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage")

					return "Closed Unexpectedly";

				WaitForPremierSpinner(1);

			}



			if (handsFree)

			{

                WaitForPremierSpinner(1);

                // Reads the current coverages before the hands-free Next click, so they are taken
                // from the page while it is still showing.
                GetPremierCurrentCoverages();

                infoBox.Update(browser.SafehWnd(), "Basic Coverage Page Complete - Clicked Next", LogFileName, false);

				browser.ButtonByTextClick("Next");

			}

			else

			{

				infoBox.Update(browser.SafehWnd(), "Premier Basic Coverage Page Complete.  Verify Entries and Click Next to continue", LogFileName, true);

			}

			dtNow = DateTime.Now;

			// GetPremierCurrentCoverages runs on every pass in both modes, so in manual mode it
			// keeps reading the page while the user edits. Hands-free retries follow the same
			// 10-elapsed rule as the quick quote page.
			while (browser.DivByIdExists("Basic Coverages_", new string[] { "UseRegEx" }) && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)

			{
				CF.WaitUsingTicks(1);
				GetPremierCurrentCoverages();
				if (handsFree && CF.ElapsedTime(dtNow) > 10)
				{
					browser.ButtonByTextClick("Next");
					dtNow = DateTime.Now;
				}

			}

			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
			WaitForPremierSpinner(1);

			return "";

		}
	}
}
